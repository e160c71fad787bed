/*
 * Describes a news item with English and Arabic names, a from and to date, flags for all customers
 * and all users, and its linked NewsCustomer rows.
 */
namespace DAL.License
{
    using System;
    using System.Collections.Generic;
    
    public class News
    {
        /// <summary>
        /// The collection starts empty, so customer links can be added.
        /// </summary>
        public News()
        {
            this.NewsCustomers = new HashSet<NewsCustomer>();
        }
    
        public int NewsCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public System.DateTime FromDate { get; set; }
        public System.DateTime ToDate { get; set; }
        public bool AllCustomers { get; set; }
        public bool AllUsers { get; set; }
    
        public virtual ICollection<NewsCustomer> NewsCustomers { get; set; }
    }
}
