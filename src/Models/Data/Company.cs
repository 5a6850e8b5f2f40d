using System;

namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Company profile; property names and the Persian comments match the stored columns.
    /// </summary>
    public class Company
    {



        public string name { get; set; } // نام شرکت
        public string modir_amel { get; set; } // نام مدیر عامل شركت
        public int rdf { get; set; } // کد شرکت
        public string current_ { get; set; } // شماره حساب مجازی در بانک راسل
        public string addre { get; set; } // آدرس شرکت
        public string tell1 { get; set; } // تلفن تماس اول شرکت
        public string fax { get; set; } // فکس شرکت
        public string cell { get; set; } // همراه شرکت
        public string tell2 { get; set; } // تلفن تماس دوم شرکت
        /// <summary>
        /// Logo image held as raw bytes; null when no logo is stored.
        /// </summary>
        public byte[] arm { get; set; } // لوگوی شرکت
        public string date__ { get; set; } // تاريخ نسب شرکت
        /// <summary>
        /// Nullable: null means no timing kind is set, otherwise one of the three listed values.
        /// </summary>
        public Nullable<int> t_kind { get; set; } // نوع زمان سنجی دستگاههای فروش 1. دمو 2. آنلاین 3. آفلاین
        public string C_meli { get; set; }
        public string C_egh { get; set; } //  شماره اقتصادي شركت
        public string C_pos { get; set; } // کد پستي شرکت
        /// <summary>
        /// Nullable int rather than bool, so a missing value stays distinct from off.
        /// </summary>
        public Nullable<int> foroshgahi_active { get; set; } // فعال بودن خاصیت فروشگاهی برای دستگاههای تبلیت و وب
        public string CompanyTag { get; set; } // برچسب نام شرکت


    }
}
