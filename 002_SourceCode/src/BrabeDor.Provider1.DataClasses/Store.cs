/*
 * Holds one store row with its manager, address and phone, and owns the list of staff assigned to
 * it. The constructor copies each value and starts the staff list empty. Equality and hashing use
 * the store id alone, so the master object plays no part in matching stores.
 */
using System;
using System.Collections.Generic;

namespace BrabeDor.Provider1.DataClasses
{
    public class Store {
        private SOLRALOR.Q7.Base.ProviderContext _context;
        private Object _masterObject;

        public byte store_id { get; set; }
        public string Manager { get; set; }
        public string address { get; set; }
        public string address2 { get; set; }
        public string district { get; set; }
        public string postal_code { get; set; }
        public string phone { get; set; }
        public List<Staff> Staff { get; set; }

        // below insert constructor with member assignments
        public Store(SOLRALOR.Q7.Base.ProviderContext _context, Object _masterObject, byte store_id, string Manager, string address, string address2, string district, string postal_code, string phone) {
            this._context = _context;
            this._masterObject = _masterObject;
            this.store_id = store_id;
            this.Manager = Manager;
            this.address = address;
            this.address2 = address2;
            this.district = district;
            this.postal_code = postal_code;
            this.phone = phone;
            // The staff list starts empty, and callers fill it after construction.
            this.Staff = new List<Staff>();
        }
        // below Equals() and GetHashCode() are based on the concept of database normalizing.
        // we base the equality of an object on its natural key or unique value(s).
        public override bool Equals(object obj) {
            Store x = obj as Store;
            if (x != null) {
                // Stores with the same id are equal even under different master objects or with
                // different addresses.
                return
                (
                // key
                  this.store_id == x.store_id
                )
                ;
            }
            // Any object that is not a Store falls back to reference equality.
            return base.Equals(obj);
        }

        public override int GetHashCode() {
            // The byte id hashes to its own value, so store 3 hashes to 3, which matches the
            // id-only Equals.
            return
            (
                this.store_id
            )
            .GetHashCode();
        }
    }
}
