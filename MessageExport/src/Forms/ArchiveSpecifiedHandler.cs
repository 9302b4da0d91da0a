/*
 * Declares a callback type that receives one boolean, named ArchiveSpecified.
 */
using MessageCenter;

namespace MessageExport.Forms
{
    public delegate void ArchiveSpecifiedHandler(bool ArchiveSpecified);
}
