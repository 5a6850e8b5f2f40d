/*
 * Keeps per-user settings in an XML file named LocalDB{UserID}.xml under the application base
 * directory, with a root element LocalDB{UserID} that holds twelve child elements. AddXML must run
 * first to create the empty structure, AddInformation then fills it from a DeviceSetting, and the
 * Return methods load the file again and read single elements back. Every method builds the same
 * path string and the same element paths, so a change to the file name or an element name has to
 * be made in all of them. List values are stored as '-'-separated text and read back by splitting
 * on '-'.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using ZenneVan.Models.Data;

namespace ZenneVan.Helper
{
    public class LocalDataBase
    {
        /// <summary>
        /// This always leaves a fresh, empty file: when the file exists, it is deleted and the
        /// method calls itself once, now taking the create branch, so any values written by
        /// AddInformation are lost.
        /// </summary>
        public static void AddXML(int UserID)
        {
            XmlDocument doc = new XmlDocument();
            if (!File.Exists(string.Format("{0}\\\\LocalDB{1}.xml", System.AppContext.BaseDirectory, UserID)))
            {
                doc.AppendChild(doc.CreateElement(string.Format("LocalDB{0}", UserID)));

                // Replaces the document's content through the document node, which leaves one
                // empty LocalDB{UserID} root element.
                XmlNode root = doc.SelectSingleNode("/");

                root.InnerXml = string.Format("<LocalDB{0}></LocalDB{1}>", UserID, UserID);

                root = doc.SelectSingleNode(string.Format("/LocalDB{0}", UserID));
                // Each += reparses the root's whole inner XML, so the child elements end up in
                // this order, each one empty.
                root.InnerXml += "\r\n<AccessLines></AccessLines>";
                root.InnerXml += "\r\n<VisitorIDsThatCanBeShownInCustomer></VisitorIDsThatCanBeShownInCustomer>";
                root.InnerXml += "\r\n<MamorPakhshIDs></MamorPakhshIDs>";
                root.InnerXml += "\r\n<MamorMotalebatIDs></MamorMotalebatIDs>";
                root.InnerXml += "\r\n<DriverIDs></DriverIDs>";
                root.InnerXml += "\r\n<DefaultPriceGrp></DefaultPriceGrp>";
                root.InnerXml += "\r\n<AnbarIDCanBeShown></AnbarIDCanBeShown>";
                root.InnerXml += "\r\n<ActsLimit></ActsLimit>";
                root.InnerXml += "\r\n<RoozMasir></RoozMasir>";
                root.InnerXml += "\r\n<WithEhtesabPishFactorOrNot></WithEhtesabPishFactorOrNot>";
                root.InnerXml += "\r\n<ShowAllPrice></ShowAllPrice>";
                root.InnerXml += "\r\n<SyncDayCount></SyncDayCount>";

                doc.Save(string.Format("{0}\\\\LocalDB{1}.xml", System.AppContext.BaseDirectory, UserID));
            }
            else
            {
                File.Delete(string.Format("{0}\\\\LocalDB{1}.xml", System.AppContext.BaseDirectory, UserID));
                AddXML(UserID);
            }
        }

        public static void AddInformation(int UserID, DeviceSetting Result)
        {
            int SyncDayCount = 0;

            // GetDoc throws if AddXML has not created the file. If an element is missing, its
            // SelectSingleNode below returns null, and setting InnerText then throws.
            XmlDocument doc = GetDoc(UserID);

            XmlNode root = doc.SelectSingleNode(string.Format("/LocalDB{0}/AccessLines", UserID));
            root.InnerText = Result.LinesList;
            root = doc.SelectSingleNode(string.Format("/LocalDB{0}/VisitorIDsThatCanBeShownInCustomer", UserID));
            root.InnerText = Result.OwnersList;
            root = doc.SelectSingleNode(string.Format("/LocalDB{0}/MamorPakhshIDs", UserID));
            root.InnerText = Result.MamorPakhshList;
            root = doc.SelectSingleNode(string.Format("/LocalDB{0}/MamorMotalebatIDs", UserID));
            root.InnerText = Result.MamorMotalebatList;
            root = doc.SelectSingleNode(string.Format("/LocalDB{0}/DriverIDs", UserID));
            root.InnerText = Result.DriverList;
            root = doc.SelectSingleNode(string.Format("/LocalDB{0}/DefaultPriceGrp", UserID));
            root.InnerText = Result.DefaultPriceGrp.ToString();
            root = doc.SelectSingleNode(string.Format("/LocalDB{0}/AnbarIDCanBeShown", UserID));
            root.InnerText = Result.InventoryList;
            root = doc.SelectSingleNode(string.Format("/LocalDB{0}/ActsLimit", UserID));
            root.InnerText = Result.ActsLimit.ToString();
            root = doc.SelectSingleNode(string.Format("/LocalDB{0}/RoozMasir", UserID));
            // Stored as "1" or "0", which ReturnRoozMasir reads back as true only for "1".
            root.InnerText = Result.RoozMasir ? "1" : "0";
            root = doc.SelectSingleNode(string.Format("/LocalDB{0}/WithEhtesabPishFactorOrNot", UserID));
            root.InnerText = Result.MojoodiType.ToString();
            root = doc.SelectSingleNode(string.Format("/LocalDB{0}/ShowAllPrice", UserID));
            root.InnerText = Result.ShowAllPrice.ToString();

            // SyncDayCount stays 0 when TRHS is blank. Otherwise TRHS must parse as an integer:
            // "7" stores 7, and non-numeric text throws FormatException before anything is saved.
            if (Result.TRHS.ToString().Trim() != "" && Result.TRHS.ToString().Trim() != null)
                SyncDayCount = int.Parse(Result.TRHS.ToString());

            root = doc.SelectSingleNode(string.Format("/LocalDB{0}/SyncDayCount", UserID));
            root.InnerText = SyncDayCount.ToString();


            doc.Save(string.Format("{0}\\\\LocalDB{1}.xml", System.AppContext.BaseDirectory, UserID));
        }

        private static XmlDocument GetDoc(int UserID)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(string.Format("{0}\\\\LocalDB{1}.xml", System.AppContext.BaseDirectory, UserID));

            return doc;
        }

        /// <summary>
        /// Splits the stored text on '-', so "3-7-12" gives ["3", "7", "12"]; an empty element
        /// gives a list holding one empty string, not an empty list.
        /// </summary>
        public static List<string> ReturnAccessLines(int UserID)
        {
            XmlDocument doc = GetDoc(UserID);
            XmlNode root = doc.SelectSingleNode(string.Format("/LocalDB{0}/AccessLines", UserID));
            return root.InnerText.Split('-').ToList();
        }

        /// <summary>
        /// Uses the same '-' splitting as ReturnAccessLines, over the element that AddInformation
        /// fills from InventoryList.
        /// </summary>
        public static List<string> ReturnAccessAnbars(int UserID)
        {
            XmlDocument doc = GetDoc(UserID);
            XmlNode root = doc.SelectSingleNode(string.Format("/LocalDB{0}/AnbarIDCanBeShown", UserID));
            return root.InnerText.Split('-').ToList();
        }

        public static List<string> ReturnVisitorIDsThatCanBeShownInCustomer(int UserID)
        {
            XmlDocument doc = GetDoc(UserID);
            XmlNode root = doc.SelectSingleNode(string.Format("/LocalDB{0}/VisitorIDsThatCanBeShownInCustomer", UserID));
            return root.InnerText.Split('-').ToList();
        }

        public static List<string> ReturnMamorPakhshIDs(int UserID)
        {
            XmlDocument doc = GetDoc(UserID);
            XmlNode root = doc.SelectSingleNode(string.Format("/LocalDB{0}/MamorPakhshIDs", UserID));
            return root.InnerText.Split('-').ToList();
        }

        public static List<string> MamorMotalebatIDs(int UserID)
        {
            XmlDocument doc = GetDoc(UserID);
            XmlNode root = doc.SelectSingleNode(string.Format("/LocalDB{0}/MamorMotalebatIDs", UserID));
            return root.InnerText.Split('-').ToList();
        }

        public static List<string> ReturnDriverIDs(int UserID)
        {
            XmlDocument doc = GetDoc(UserID);
            XmlNode root = doc.SelectSingleNode(string.Format("/LocalDB{0}/DriverIDs", UserID));
            return root.InnerText.Split('-').ToList();
        }

        /// <summary>
        /// Returns only the text before the first '-', so "5-2" gives "5"; an empty element gives
        /// an empty string.
        /// </summary>
        public static string ReturnActLimits(int UserID)
        {
            XmlDocument doc = GetDoc(UserID);
            XmlNode root = doc.SelectSingleNode(string.Format("/LocalDB{0}/ActsLimit", UserID));
            return root.InnerText.Split('-').FirstOrDefault();
        }

        public static bool ReturnRoozMasir(int UserID)
        {
            XmlDocument doc = GetDoc(UserID);
            XmlNode root = doc.SelectSingleNode(string.Format("/LocalDB{0}/RoozMasir", UserID));
            return root.InnerText == "1";
        }
    }
}
