using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 大屏牌号列表
    /// </summary>
    public class MealMaster
    {
        /// <summary>
        /// 准备中的牌号
        /// </summary>
        public List<string> makeMealno { get; set; }

        /// <summary>
        /// 请取餐的牌号
        /// </summary>
        public List<string> getMealno { get; set; }

        /// <summary>
        /// 取餐前的牌号状态
        /// </summary>
        public PosStoreMealno posStoreMealno { get; set; }
    }

    /// <summary>
    /// 牌号状态:0制作中,1待取餐,2已取餐,3已完成
    /// </summary>
    public class PosStoreMealno
    {
        /// <summary>
        /// An integer, so it reads as 0 when the field is absent from the JSON.
        /// </summary>
        public int numStatus { get; set; }
    }

    /// <summary>
    /// 只有请取餐牌号的推送
    /// </summary>
    public class GetMealMaster
    {
        /// <summary>
        /// Same JSON field name as MealMaster.getMealno, so a push holding only this list
        /// deserializes here.
        /// </summary>
        public List<string> getMealno { get; set; }
    }

    /// <summary>
    /// 只有准备中牌号的推送
    /// </summary>
    public class MakeMealnoMaster
    {
        /// <summary>
        /// Same JSON field name as MealMaster.makeMealno.
        /// </summary>
        public List<string> makeMealno { get; set; }
    }

    /// <summary>
    /// 更新牌号状态参数
    /// </summary>
    public class MealStatusUpdate
    {
        /// <summary>
        /// Serialized as the JSON body of PutMealnoStatusUpdate. Property names go on the wire as
        /// written.
        /// </summary>
        public string salesNo { get; set; }
        public string storeId { get; set; }
        public string storeSysCode { get; set; }
    }

    /// <summary>
    /// WebSocket推送消息
    /// </summary>
    public class WebSocketMaster
    {
        /// <summary>
        /// Must match the pushed JSON. WsSocket_OnWebMessage compares bizType without case against
        /// "orderMealNoMsg" and then reads msg.
        /// </summary>
        public string bizType { get; set; }
        public string msg { get; set; }
        public string jktranstionid { get; set; }
        public MsgOther extMsg { get; set; }
    }

    /// <summary>
    /// WebSocket推送的附加信息
    /// </summary>
    public class MsgOther
    {
    }
}
