namespace WelteDor.Config
{
    /// <summary>
    /// Selects which service combination is called; None selects no service.
    /// </summary>
    public enum VSOption
    {
        None,       //无选择
        VS100,      //仅调用VS100
        VS200,      //仅调用 VS200
        VS100_VS200, //调用VS100和VS200
        VS100_VS300,    //调用VS100和VS300
        VS100_VS200_VS300, //调用VS100/VS200和VS300
    }
}
