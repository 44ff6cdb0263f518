namespace CommonUI.Interface
{
    /// <summary>
    /// Callbacks for the sales-sync screen: one for its view-all action and one for delivering a
    /// given bill.
    /// </summary>
    public interface ISellSynchro
    {
        /// <summary>
        /// 点击查看按钮
        /// </summary>
        void SellAll();

        /// <summary>
        /// 折叠或打开执行发货
        /// </summary>
        void Deliver(long ObjectID);
    }
}
