namespace ClassLayer.Factor
{
    /// <summary>
    /// Settlement type of a sales invoice as stored in Type_Tasviye: 1 cash (نقدی), 2 credit
    /// (نسیه), 3 both (نقدی/نسیه).
    /// </summary>
    public enum HamatRule_Factor_Sell_enm
    {
        Cash = 1,
        credit = 2,
        Both = 3
    }
}
