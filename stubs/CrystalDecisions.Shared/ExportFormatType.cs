// Stand-in for Crystal Reports (CrystalDecisions.Shared.ExportFormatType): the export formats the
// project asks for. It asks only for PDF.
namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        PortableDocFormat = 5,
    }
}
