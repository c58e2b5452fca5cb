/*
 * Plain data classes for a tax gateway exchange, with no logic. A TaxRequest bundles client
 * credentials, a Taxid, one header, an array of payments and a list of invoice lines. A TaxReply
 * returns Taxid, Uid and ReferenceNumber. A TaxInquiry sends the same credentials with a Uid and
 * ReferenceNumber, the same fields that a TaxReply carries.
 */
using System.Collections.Generic;

namespace EvlaLix.Amaliyat_Maly.Tax
{
    // Bodies that frmSamane_Moadayan sends to the local tax gateway (http://localhost:60606/tax) and
    // the reply it reads back; property names are the gateway's JSON field names.
    public class TaxRequest
    {
        /// <summary>
        /// The credentials travel inside the body of every request and inquiry, so a serialized
        /// object contains the private key.
        /// </summary>
        public string ClientId { get; set; }
        public string PrivateKey { get; set; }
        public string Taxid { get; set; }
        public TaxRequestHeader Header { get; set; }
        /// <summary>
        /// Payments is an array and Invoices is a List, but both serialize as JSON arrays.
        /// </summary>
        public TaxRequestPayment[] Payments { get; set; }
        public List<TaxRequestInvoice> Invoices { get; set; }
    }

    public class TaxRequestHeader
    {
        /// <summary>
        /// The long and int fields carry whole numbers, and the amount fields below are decimal so
        /// that they serialize without binary rounding.
        /// </summary>
        public long Indatim { get; set; }
        public long Indati2M { get; set; }
        public int Ins { get; set; }
        public int Inty { get; set; }
        public string Irtaxid { get; set; }
        public string Tinb { get; set; }
        public string Tins { get; set; }
        public int Tob { get; set; }
        public string Crn { get; set; }
        public string Sbc { get; set; }
        public string Bid { get; set; }
        public string Bpc { get; set; }
        public int Inp { get; set; }
        public decimal Tprdis { get; set; }
        public decimal Tdis { get; set; }
        public decimal Tadis { get; set; }
        public decimal Tvam { get; set; }
        public decimal Todam { get; set; }
        public int Setm { get; set; }
        public decimal Tbill { get; set; }
    }

    public class TaxRequestPayment
    {
        public string Pid { get; set; }
        /// <summary>
        /// Pdt and Pv are held as long, so they carry no fractional part.
        /// </summary>
        public long Pdt { get; set; }
        public int Pmt { get; set; }
        public long Pv { get; set; }
    }

    public class TaxRequestInvoice
    {
        /// <summary>
        /// Each element of TaxRequest.Invoices is one line, with its quantity, fee, discounts, tax
        /// and total kept as decimals.
        /// </summary>
        public string Sstid { get; set; }
        public string Sstt { get; set; }
        public string Mu { get; set; }
        public decimal Am { get; set; }
        public decimal Fee { get; set; }
        public decimal Prdis { get; set; }
        public decimal Dis { get; set; }
        public decimal Adis { get; set; }
        public decimal Vra { get; set; }
        public decimal Vam { get; set; }
        public decimal Tsstam { get; set; }
    }

    public class TaxReply
    {
        /// <summary>
        /// These fields are read back from the gateway's reply.
        /// </summary>
        public string Taxid { get; set; }
        public string Uid { get; set; }
        public string ReferenceNumber { get; set; }
    }

    public class TaxInquiry
    {
        public string ClientId { get; set; }
        public string PrivateKey { get; set; }
        public string Uid { get; set; }
        public string ReferenceNumber { get; set; }
    }
}
