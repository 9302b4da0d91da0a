/*
 * Interface for profile form tabs: Deploy takes an ExportProfile; Prepare and Apply take none.
 */
using MessageCenter;

namespace MessageExport.Forms
{
    public interface IProfileFormTab
    {
        void Deploy(ExportProfile _profile);
        void Prepare();
        void Apply();
    }
}
