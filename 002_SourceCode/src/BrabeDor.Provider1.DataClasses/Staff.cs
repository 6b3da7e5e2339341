/*
 * Holds one staff row with its contact and login fields, and owns the lists of payments and photos
 * attached to it. The constructor copies each value, turns a missing staff id into 0 and starts
 * both lists empty, so callers add children afterward. Equality and hashing use only the staff id
 * and the master object, so rows are matched by key rather than by their other fields.
 */
using System;
using System.Collections.Generic;

namespace BrabeDor.Provider1.DataClasses
{
    public class Staff {
        private SOLRALOR.Q7.Base.ProviderContext _context;
        private Object _masterObject;

        public string StaffMember { get; set; }
        public string Mail { get; set; }
        public Nullable<bool> active { get; set; }
        public string Username { get; set; }
        public string password { get; set; }
        public string s_address { get; set; }
        public string s_address2 { get; set; }
        public string s_district { get; set; }
        public string s_postal_code { get; set; }
        public string s_phone { get; set; }
        public byte staff_id { get; set; }
        public string s_city { get; set; }
        public string postal_code { get; set; }
        public List<Payment> Payment { get; set; }
        public List<Photo> Photo { get; set; }

        // below insert constructor with member assignments
        public Staff(SOLRALOR.Q7.Base.ProviderContext _context, Object _masterObject, string StaffMember, string Mail, Nullable<bool> active, string Username, string password, string s_address, string s_address2, string s_district, string s_postal_code, string s_phone, Nullable<byte> staff_id, string s_city, string postal_code) {
            this._context = _context;
            this._masterObject = _masterObject;
            this.StaffMember = StaffMember;
            this.Mail = Mail;
            this.active = active;
            this.Username = Username;
            this.password = password;
            this.s_address = s_address;
            this.s_address2 = s_address2;
            this.s_district = s_district;
            this.s_postal_code = s_postal_code;
            this.s_phone = s_phone;
            // A null id becomes 0, so several id-less rows under one master object count as equal.
            this.staff_id = staff_id.HasValue ? staff_id.GetValueOrDefault() : (byte)0;
            this.s_city = s_city;
            this.postal_code = postal_code;
            // Both lists start empty and are not null after construction.
            this.Payment = new List<Payment>();
            this.Photo = new List<Photo>();
        }
        // below Equals() and GetHashCode() are based on the concept of database normalizing.
        // we base the equality of an object on its natural key or unique value(s).
        public override bool Equals(object obj) {
            Staff x = obj as Staff;
            if (x != null) {
                // Two staff match when the ids agree and the master objects are equal by their own
                // Equals; contact and login fields are ignored.
                return
                (
                // key
                  this.staff_id == x.staff_id &&
                  this._masterObject.Equals(x._masterObject)
                )
                ;
            }
            return base.Equals(obj);
        }

        public override int GetHashCode() {
            // Combines the same two values that Equals compares, so equal staff hash alike; for
            // example, id 5 XOR a master hash of 12 gives 9.
            return this.staff_id.GetHashCode() ^ this._masterObject.GetHashCode();
        }
    }
}
