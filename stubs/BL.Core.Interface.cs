// Stand-in for the radio programming software's business-logic framework (BL.Core.Interface):
// only the members of its codeplug document that this library calls. The host program is not here.
using System.Collections.Generic;

namespace BL.Core.Interface
{
    public interface IBLDocument
    {
        IRecord Root { get; }
    }

    public interface INode
    {
        INode GetChild(string name);

        INode GetSibling(string name);

        IRecSet RecSet { get; }
    }

    public interface INodePath
    {
        IField GetField(string name);

        IRecSet GetRecSetOfTopLevel(string name);

        IRecord GetRadioIdentityModelOptionRecord(string name);

        IRecSet GetRecSetFromSelf(string name);
    }

    public interface IRecord : INode, INodePath
    {
    }

    public interface IRecSet : INode, IEnumerable<IRecord>
    {
        string Name { get; }

        int TotalNum { get; }

        bool TieredOut { get; }

        IRecord this[int index] { get; }
    }

    public interface IField : INode
    {
        bool TieredOut { get; }

        bool Applicable { get; }
    }

    public interface IBoolField : IField
    {
        bool Value { get; }
    }

    public interface IIntegerField : IField
    {
        int Value { get; }
    }

    public interface IDecimalField : IField
    {
        decimal Value { get; }
    }

    public interface IStrField : IField
    {
        string Value { get; set; }

        string Default { get; }
    }

    public interface IListField : IField
    {
        string Value { get; }

        IList<string> ValidChoices { get; }
    }

    public interface IRefField : IField
    {
        string Value { get; set; }

        IRecord SelRecord { get; }
    }
}
