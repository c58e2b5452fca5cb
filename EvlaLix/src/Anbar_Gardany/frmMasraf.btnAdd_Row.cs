/*
 * Adds one row to dg holding three empty strings, two nulls, nine "0" strings and "False".
 */
namespace EvlaLix.Anbar_Gardany
{
    partial class frmMasraf
    {
        private void btnAdd_Row()
        {
            dg.Rows.Add("", "", "", null, null, "0", "0", "0", "0", "0", "0", "0", "0", "0", "False");
        }
    }
}
