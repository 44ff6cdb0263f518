namespace CommonUI.Model
{
    /// <summary>
    /// 进货到货单查询条件: the same conditions as the stocktake search (dates, principal, status).
    /// </summary>
    public class AOGAffirmSearchParams : CountBillSearchParams
    {
    }
}
