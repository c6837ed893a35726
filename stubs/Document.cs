// Stand-in for the host's codeplug document: an in-memory tree of records, record sets and fields,
// found by name, that the example and the tests build. The host's own document is not here.
using System;
using System.Collections;
using System.Collections.Generic;

namespace BL.Core.Interface
{
    #region Node
    public abstract class Node : INode
    {
        // The record that holds this node as a child; null for the root.
        internal Record Parent { get; set; }

        public virtual INode GetChild(string name)
        {
            return null;
        }

        public INode GetSibling(string name)
        {
            return Parent == null ? null : Parent.GetChild(name);
        }

        public virtual IRecSet RecSet
        {
            get { return Parent == null ? null : Parent.RecSet; }
        }
    }
    #endregion Node

    #region Document
    public class Document : IBLDocument
    {
        private readonly Dictionary<string, Record> records = new Dictionary<string, Record>();

        public Document()
        {
            Root = new Record(this, null);
        }

        public Record Root { get; private set; }

        IRecord IBLDocument.Root
        {
            get { return Root; }
        }

        internal void Register(Record record)
        {
            records.Add(record.Id, record);
        }

        internal Record Find(string id)
        {
            Record record;
            return id != null && records.TryGetValue(id, out record) ? record : null;
        }
    }
    #endregion Document

    #region Record
    public class Record : Node, IRecord
    {
        private readonly Dictionary<string, Node> children = new Dictionary<string, Node>();
        private readonly RecSet set;

        internal Record(Document document, RecSet set)
        {
            Document = document;
            this.set = set;
            Parent = set == null ? null : set.Parent;
            Id = Guid.NewGuid().ToString();
            document.Register(this);
        }

        // The record's unique identifier, the value a reference field holds.
        public string Id { get; private set; }

        internal Document Document { get; private set; }

        public Record Add(string name, Field field)
        {
            field.Parent = this;
            children[name] = field;
            return this;
        }

        public RecSet AddSet(string name)
        {
            RecSet child = new RecSet(Document, name) { Parent = this };
            children[name] = child;
            return child;
        }

        public override INode GetChild(string name)
        {
            Node child;
            return children.TryGetValue(name, out child) ? child : null;
        }

        public override IRecSet RecSet
        {
            get { return set; }
        }

        public IField GetField(string name)
        {
            return GetChild(name) as IField;
        }

        public IRecSet GetRecSetOfTopLevel(string name)
        {
            return Document.Root.GetChild(name) as IRecSet;
        }

        public IRecord GetRadioIdentityModelOptionRecord(string name)
        {
            IRecSet topLevel = GetRecSetOfTopLevel(name);
            return topLevel == null ? null : topLevel[0];
        }

        public IRecSet GetRecSetFromSelf(string name)
        {
            return GetChild(name) as IRecSet;
        }
    }
    #endregion Record

    #region RecSet
    public class RecSet : Node, IRecSet
    {
        private readonly List<Record> records = new List<Record>();
        private readonly Document document;

        internal RecSet(Document document, string name)
        {
            this.document = document;
            Name = name;
        }

        public string Name { get; private set; }

        public int TotalNum
        {
            get { return records.Count; }
        }

        public bool TieredOut { get; set; }

        public IRecord this[int index]
        {
            get { return index >= 0 && index < records.Count ? records[index] : null; }
        }

        public Record AddRecord()
        {
            Record record = new Record(document, this);
            records.Add(record);
            return record;
        }

        public IEnumerator<IRecord> GetEnumerator()
        {
            return ((IEnumerable<IRecord>)records).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
    #endregion RecSet

    #region Fields
    public abstract class Field : Node, IField
    {
        public bool TieredOut { get; set; }

        public bool Applicable { get; set; } = true;
    }

    public class BoolField : Field, IBoolField
    {
        public bool Value { get; set; }
    }

    public class IntegerField : Field, IIntegerField
    {
        public int Value { get; set; }
    }

    public class DecimalField : Field, IDecimalField
    {
        public decimal Value { get; set; }
    }

    public class StrField : Field, IStrField
    {
        public string Value { get; set; } = string.Empty;

        public string Default { get; set; } = string.Empty;
    }

    public class ListField : Field, IListField
    {
        public string Value { get; set; }

        public IList<string> ValidChoices { get; set; } = new List<string>();
    }

    public class RefField : Field, IRefField
    {
        public string Value { get; set; } = string.Empty;

        // The document's record whose identifier the field holds.
        public IRecord SelRecord
        {
            get { return Parent == null ? null : Parent.Document.Find(Value); }
        }
    }
    #endregion Fields
}
