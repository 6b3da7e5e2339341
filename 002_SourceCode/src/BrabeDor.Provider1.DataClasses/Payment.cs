/*
 * Holds one payment row with an optional amount, date and customer number plus a Paytime string,
 * along with the provider context and master object it was built under. The constructor copies
 * every argument unchanged, and with no Equals override two payments compare by reference.
 */
using System;

namespace BrabeDor.Provider1.DataClasses
{
    public class Payment {
        private SOLRALOR.Q7.Base.ProviderContext _context;
        private Object _masterObject;

        public Nullable<decimal> amount { get; set; }
        public Nullable<System.DateTime> payment_date { get; set; }
        public Nullable<ushort> p_customer { get; set; }
        public string Paytime { get; set; }

        // below insert constructor with member assignments
        public Payment(SOLRALOR.Q7.Base.ProviderContext _context, Object _masterObject, Nullable<decimal> amount, Nullable<System.DateTime> payment_date, Nullable<ushort> p_customer, string Paytime) {
            this._context = _context;
            this._masterObject = _masterObject;
            this.amount = amount;
            this.payment_date = payment_date;
            this.p_customer = p_customer;
            this.Paytime = Paytime;
        }
    }
}
