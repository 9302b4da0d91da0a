using System;
using Redemption;

namespace MessageCenter
{
    public class ExportTimeNSField : NSField
    {
        public ExportTimeNSField()
            : base("ExportTime", "%export_time",true)
        {

        }

        public override string Generate(RDOMail mail)
        {
            return DateTime.Now.Hour.ToString() + "." + DateTime.Now.Minute.ToString() + "." + DateTime.Now.Second.ToString();

        }
    }
}
