/*
 * Handles the fmKala cancel button click by calling Clear_Value_TextBoxs with true, without using
 * the sender or event arguments.
 */
using Microsoft.Office.Interop.Excel;
using static System.Windows.Forms.LinkLabel;
using System.Windows.Forms;
using DorlaRex;
using ClassLayer;
using System;
using DataLayer;

namespace EvlaLix.Etelaate_Paye
{
    public partial class fmKala : Form
    {

        private void btnCancel_Kala_Click(object sender, EventArgs e)
        {
           Clear_Value_TextBoxs(true);
        }
    }
}
