// Stand-in for the host's entity model option (Pritatro.CommonCPS.Server.EntityModel.HOption):
// the tag and ID this library reads and writes.
namespace Pritatro.CommonCPS.Server.EntityModel
{
    public class HOption
    {
        public string OptionTag { get; set; }

        public string OptionID { get; set; }
    }
}
