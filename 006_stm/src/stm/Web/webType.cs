namespace stm.Web {
    /// <summary>
    /// The store web pages webData registers (its SortedList key).
    /// </summary>
    public enum webType {
        ordlist,
        charge
    }

    /// <summary>
    /// The kind of window a web page opens in.
    /// </summary>
    public enum webForm {
        period
    }
}
