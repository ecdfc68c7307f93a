/*
 * Carries one redeem point setting between callers and RedeemPointSettingService, whose insert and
 * update pass each property as a numbered SQL parameter in a fixed order.
 */
using System;

namespace ClsModel
{
    public class ClsRedeemPointSettingModel
    {
        public int RedeemID { get; set; }
        public int RedeemTypeID { get; set; }
        public string RedeemName { get; set; }
        public string Description { get; set; }
        public DateTime RedeemFromDate { get; set; }
        public DateTime RedeemToDate { get; set; }
        public decimal RedeemPoint { get; set; }
        public decimal PerPaymentAmount { get; set; }
        public int InputBy { get; set; }
        public int UpdateBy { get; set; }
        public int Activated { get; set; }
    }
}
