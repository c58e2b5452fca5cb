/*
 * Declares two nested data holders on the form: one for an error's code, message and type, one for
 * a response's reference number, unique id, status, packet type and fiscal id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan : Form
    {
        #region DataTax
        public class TaxError
        {
            /// <summary>
            /// Unlike SystemResponse, these strings have no initializer and stay null until set.
            /// </summary>
            public string code { get; set; }                    //کد خطا
            public string message { get; set; }                 //متن پیام خطا
            public string errorType { get; set; }               //نوع خطا حافظه موقت - دائمی
        }

        public class SystemResponse
        {
            public string referenceNumber { get; set; } = string.Empty;             //شماره پیگیری
            /// <summary>
            /// Without an initializer, uid holds Guid.Empty until assigned.
            /// </summary>
            public Guid uid { get; set; }                                             // شناسه یکتا
            public string status { get; set; } = string.Empty;                      // وضعیت
            public string packetType { get; set; } = string.Empty;                  // نوع بسته
            public string fiscalId { get; set; } = string.Empty;                    // شماره فیسکال


        }

        #endregion
    }
}
