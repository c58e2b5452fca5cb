/*
 * Data classes with only auto-properties and no logic, holding the request and response shapes of
 * an invoice exchange. InvoiceRequest wraps one Invoice, which holds one InvoiceHeader, a list of
 * InvoiceBody lines and a list of InvoicePayment entries. GetSamResponse and SendSamResponse each
 * carry a success flag, a code and a message beside their payload. Property names are lower case
 * and kept as they stand, so any code that maps them by name sees these exact names.
 */
using System;
using System.Collections.Generic;

namespace ClassLayer.SamTaxClass
{
    public class GetSamResponse
    {
        public bool success { get; set; }
        public int code { get; set; }
        public string message { get; set; }
        /// <summary>
        /// One entry per returned item, each with its own code and message beside those of the
        /// whole response.
        /// </summary>
        public List<GetSamResponseData> data { get; set; }
    }

    public class GetSamResponseData
    {
        public string orig_inno { get; set; }
        public string inno { get; set; }
        public string uid { get; set; }
        public string taxid { get; set; }
        public string invoice_no { get; set; }
        public int code { get; set; }
        public string message { get; set; }
    }

    public class InvoiceBody
    {
        public string sstid { get; set; }
        public string sstt { get; set; }
        public string mu { get; set; }
        /// <summary>
        /// Nullable amounts stay null when not set, so a value left unassigned can be told apart
        /// from a real zero.
        /// </summary>
        public decimal? am { get; set; }
        public decimal? fee { get; set; }
        public decimal? cfee { get; set; }
        public decimal? prdis { get; set; }
        public decimal? dis { get; set; }
        public decimal? adis { get; set; }
        public decimal? vra { get; set; }
        public decimal? vam { get; set; }
        public string odt { get; set; }
        public decimal? odr { get; set; }
        public decimal? odam { get; set; }
        public string olt { get; set; }
        public decimal? olr { get; set; }
        public decimal? olam { get; set; }
        public decimal? consfee { get; set; }
        public decimal? spro { get; set; }
        public decimal? bros { get; set; }
        public decimal? tcpbs { get; set; }
        public decimal? tsstam { get; set; }
        public decimal? cop { get; set; }
        public string bsrn { get; set; }
        public decimal? vop { get; set; }
        public string cut { get; set; }
        public decimal? exr { get; set; }
        public decimal? nw { get; set; }
        public decimal? ssrv { get; set; }
        public decimal? sscv { get; set; }
    }

    public class InvoiceHeader
    {
        public string taxid { get; set; }
        /// <summary>
        /// Held as a long number rather than a DateTime.
        /// </summary>
        public long? indatim { get; set; }
        public int? ins { get; set; }
        public string inno { get; set; }
        public int? inty { get; set; }
        public string irtaxid { get; set; }
        public string irinno { get; set; }
        public string tinb { get; set; }
        public string tins { get; set; }
        public int? tob { get; set; }
        public string bpn { get; set; }
        public string crn { get; set; }
        public string sbc { get; set; }
        public string bbc { get; set; }
        public string bid { get; set; }
        public string bpc { get; set; }
        public int? inp { get; set; }
        public string scc { get; set; }
        /// <summary>
        /// Unlike the other header totals, these three are not nullable and default to 0 when not
        /// set.
        /// </summary>
        public decimal tprdis { get; set; }
        public decimal tdis { get; set; }
        public decimal tadis { get; set; }
        public decimal? tvam { get; set; }
        public decimal? todam { get; set; }
        public int? setm { get; set; }
        public decimal? tbill { get; set; }
    }

    public class InvoicePayment
    {
        public string iinn { get; set; }
        public string acn { get; set; }
        public string trmn { get; set; }
        public string trn { get; set; }
        public string pcn { get; set; }
        public string pid { get; set; }
        /// <summary>
        /// Held as a long, like the header's indatim.
        /// </summary>
        public long? pdt { get; set; }
        public int? pmt { get; set; }
        public long? pv { get; set; }
    }
    public class InvoiceRequest
    {
        /// <summary>
        /// Only member, so the request's content sits one level down, under invoice.
        /// </summary>
        public Invoice invoice { get; set; }
    }
    public class Invoice
    {
        public InvoiceHeader header { get; set; }
        public List<InvoiceBody> body { get; set; }
        /// <summary>
        /// Body lines and payments are separate lists, and either one is null until assigned.
        /// </summary>
        public List<InvoicePayment> payments { get; set; }
    }

    // بدنه‌ی پاسخ موفق
    public class SendSamResponse
    {
        public bool success { get; set; }
        public int code { get; set; }
        public string message { get; set; }
        /// <summary>
        /// Property and type are both named data, which C# resolves from context.
        /// </summary>
        public data data { get; set; }
    }

    // قسمت data
    public class data
    {
        // فقط آن فیلدهایی که نیاز دارید را تعریف کنید
        public sam_ref sam_ref { get; set; }
    }
    public class sam_ref
    {
        // فقط آن فیلدهایی که نیاز دارید را تعریف کنید
        public Int64 id { get; set; }
        /// <summary>
        /// Together with id above, these are the identifiers returned for a sent invoice.
        /// </summary>
        public string inno { get; set; }
        public string uid { get; set; }
        public string taxid { get; set; }
    }
}
