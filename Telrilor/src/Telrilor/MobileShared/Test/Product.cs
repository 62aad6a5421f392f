/*
 * A product with int id and price and two strings, plus a plain list; Price is an int, so it
 * cannot hold fractions.
 */
using System.Collections.Generic;

namespace Telrilor.MobileShared.Test
{
    public class Product
    {
        public int ProductId { get; set; }
        public string Name { get; set; }
        public string CategoryName { get; set; }
        public int Price { get; set; }
    }

    public class Products : List<Product>
    {

    }
}
