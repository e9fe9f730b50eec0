namespace BelsaVia
{
    /// <summary>
    /// A webáruház API fajtája (cegadatok.webshopapitipus); a tag neve tárolódik.
    /// </summary>
    public enum webshopApiTipus
    {
        nincs = 0,
        WooCommerce
    }
}
