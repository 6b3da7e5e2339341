using System;
using System.Collections.Generic;

namespace BrabeDor.Provider1.DataClasses
{
    public class Photo {
        private SOLRALOR.Q7.Base.ProviderContext _context;
        private Object _masterObject;

        public byte[] Picture { get; set; }
        public byte staff_id { get; set; }

        // below insert constructor with member assignments
        public Photo(SOLRALOR.Q7.Base.ProviderContext _context, Object _masterObject, byte[] Picture, Nullable<byte> staff_id) {
            this._context = _context;
            this._masterObject = _masterObject;
            this.Picture = Picture;
            // A null staff_id becomes 0, so a photo without an id equals one whose id really is 0
            // under the same master.
            this.staff_id = staff_id.HasValue ? staff_id.GetValueOrDefault() : (byte)0;
        }
        // below Equals() and GetHashCode() are based on the concept of database normalizing.
        // we base the equality of an object on its natural key or unique value(s).
        public override bool Equals(object obj) {
            Photo x = obj as Photo;
            if (x != null) {
                // Throws NullReferenceException when this photo's _masterObject is null. Picture
                // takes no part in equality.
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
            // Uses the same two fields as Equals, so equal photos always hash alike.
            return this.staff_id.GetHashCode() ^ this._masterObject.GetHashCode();
        }
    }
}
