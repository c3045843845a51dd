namespace CardSales.option
{
    /// <summary>
    /// A page of the options window; apply() stores the page's choices into the settings.
    /// </summary>
    public interface optItem
    {
        void apply();
    }
}
