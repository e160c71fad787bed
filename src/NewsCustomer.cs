/*
 * Links one news item to one customer code, with navigation back to the news item.
 */
namespace DAL.License
{
    public class NewsCustomer
    {
        public int NewsCustomerCode { get; set; }
        public int NewsCode { get; set; }
        public int CustomerCode { get; set; }
    
        public virtual News News { get; set; }
    }
}
