using System.IO.Compression;
using Newtonsoft.Json;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using System.Net.Http;
using System.Net.Http.Headers;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Security.Policy;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan : Form
    {
    }
}
