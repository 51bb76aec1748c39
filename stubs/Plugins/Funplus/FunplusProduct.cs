// Stand-in for the platform SDK's FunplusProduct: one product of the store's catalogue, its price in
// ten-thousandths of the currency unit.
namespace Funplus
{
    public class FunplusProduct
    {
        private readonly string m_productId;
        private readonly string m_title;
        private readonly string m_description;
        private readonly long m_price;
        private readonly string m_formattedPrice;
        private readonly string m_priceCurrencyCode;

        public FunplusProduct(string productId, string title, string description, long price, string formattedPrice, string priceCurrencyCode)
        {
            m_productId = productId;
            m_title = title;
            m_description = description;
            m_price = price;
            m_formattedPrice = formattedPrice;
            m_priceCurrencyCode = priceCurrencyCode;
        }

        public string GetProductId() { return m_productId; }

        public string GetTitle() { return m_title; }

        public string GetDescription() { return m_description; }

        public long GetPrice() { return m_price; }

        public string GetFormattedPrice() { return m_formattedPrice; }

        public string GetPriceCurrencyCode() { return m_priceCurrencyCode; }
    }
}
