using System;

namespace ZenneVan.Models.Data
{
    /// <summary>
    /// One line of a customer's account statement.
    /// </summary>
    public class CustomerActs
    {

        public int RowID { get; set; }
        public int Ghno { get; set; } // ردیف حسابداری محاسبه تغییرات
        public int Rdf__ { get; set; } // شماره سند مالی تعدیل حساب 
        public int Shmo { get; set; } // شماره سند مالی
        public int ActID { get; set; } // شماره فاکتور یا سند مالی
        public String Date { get; set; } // تاریخ عقد قرارداد 
        public string Explian { get; set; } // شرح واقعه
        /// <summary>
        /// Bed and Bes are the debit and credit of the entry; Mande is the balance after it.
        /// </summary>
        public decimal Bed { get; set; } // بدهکار
        public decimal Bes { get; set; } // بستانکار
        public decimal Mande { get; set; } // مانده سند
        public string Status { get; set; } // وضعیت سند
    }

    /// <summary>
    /// Line item of a customer document; the nullable prices and counts may be absent.
    /// </summary>
    public class CustomerActDetails
    {
        public decimal? RawPrice { get; set; }
        public decimal? DiscountPrice { get; set; }
        public decimal? TotalPrice { get; set; }
        public decimal? UnitCount { get; set; }
        public int? DetailCount { get; set; }
        public int RdfAnbar { get; set; }
        public decimal? JozPrice { get; set; }// قیمت یک جزء کالا
        public double? DiscountPercent { get; set; }
        public string Description { get; set; }
    }
}
