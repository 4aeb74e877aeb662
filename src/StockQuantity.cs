/*
 * Holds a stock name and an integer quantity; the constructor always replaces the "Unknown"
 * default.
 */
namespace AutoBroker
{
    public class StockQuantity
    {
        public string StockName = "Unknown";
        public int Quantity;

        public StockQuantity(string name, int quantity)
        {
            this.StockName  = name;
            this.Quantity = quantity;
        }


    }
}
