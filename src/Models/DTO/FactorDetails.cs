/*
 * Shapes a visit payload. FactorDetails carries one visit object, lists of order and orderDetails
 * rows, a DeliveryGuy flag and a VisitGUID string; visitDetails holds lists of all three row
 * types. Rows relate only through matching integer fields: order.visitId matches visit.visitId,
 * and orderDetails.orderId matches order.orderId. No type here enforces those links. Prices are
 * strings while counts and percents are numeric, so price arithmetic needs parsing first.
 */
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
    public class FactorDetails
    {
        /// <summary>
        /// A single visit object, whereas visitDetails carries a list of them.
        /// </summary>
        public visit visit  { get; set; }
        public List<order> order { get; set; }
        public List<orderDetails> orderDetails { get; set; }
        public bool DeliveryGuy { get; set; }
        public string VisitGUID { get; set; }
    }

    public class visitDetails
    {
        public List<visit> visit { get; set; }
        public List<order> order { get; set; }
        public List<orderDetails> orderDetails { get; set; }
    }

    public class visit
    {
        public int visitId { get; set; }
        public int visitorId { get; set; }
        public int customerId { get; set; }
        public int lineId { get; set; }
        public int duration { get; set; }
        public bool isSend { get; set; }
        /// <summary>
        /// Both coordinate pairs are decimals; nothing here ties either pair to the other.
        /// </summary>
        public decimal sendLng { get; set; }
        public decimal sendLat { get; set; }
        public decimal saveLng { get; set; }
        public decimal saveLat { get; set; }
        public string signPath { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Times and dates are plain strings, so their format is not checked here.
        /// </summary>
        public string startTime { get; set; }
        public string startIranianDate { get; set; }
        public string stopIranianDate { get; set; }
        /// <summary>
        /// created is an int here but a string in order.
        /// </summary>
        public int created { get; set; }
    }

    public class order
    {
        public int orderId { get; set; }
        public int visitId { get; set; }
        /// <summary>
        /// The monetary fields in order are strings, while itemsCount is an int.
        /// </summary>
        public string totalPrice { get; set; }
        public string rawPrice { get; set; }
        public string discountPrice { get; set; }
        public int itemsCount { get; set; }
        public string created { get; set; }
        public string description { get; set; }
    }

    public class orderDetails
    {
        public int orderDetailId { get; set; }
        public int orderId { get; set; }
        public int productId { get; set; }
        public int wareHouseId { get; set; }
        public string rawPrice { get; set; }
        public string vahPrice { get; set; }
        public string discountPrice { get; set; }
        public string totalPrice { get; set; }
        /// <summary>
        /// unitCount is decimal, while exceptCount and inUnitCount are integers, so only the first
        /// can hold a fraction.
        /// </summary>
        public decimal unitCount { get; set; }
        public int exceptCount { get; set; }
        public int inUnitCount { get; set; }
        public string exceptPrice { get; set; }
        /// <summary>
        /// Percent fields are decimals even though the prices beside them are strings.
        /// </summary>
        public decimal discountPercent { get; set; }
        public decimal pv { get; set; }
        public string description { get; set; }
        public decimal taxPercent { get; set; }
        /// <summary>
        /// A string label paired with a decimal TedBasteBandi quantity.
        /// </summary>
        public string BasteBandi { get; set; }
        public decimal TedBasteBandi { get; set; }
    }
}
