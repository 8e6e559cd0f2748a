namespace Lormemex.Cogs.Visor.ViewModel
{
    /// <summary>
    /// Id of an object visible in a viewport.
    /// </summary>
    public struct ObjectId
    {
        /// <summary>
        /// The only state. Equality, hashing and text all go through this raw value, so two ids
        /// with the same number are the same object.
        /// </summary>
        private ulong id;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id"></param>
        public ObjectId(ulong id)
        {
            this.id = id;
        }

        /// <summary>
        /// Implicit conversion from unsigned long.
        /// </summary>
        /// <param name="value"></param>
        public static implicit operator ObjectId(ulong value)
        {
            // Lets a plain ulong be passed wherever an ObjectId is expected. There is no range
            // check, so any ulong, including 0, is accepted.
            return new ObjectId(value);
        }

        /// <summary>
        /// Implicit conversion to unsigned long.
        /// </summary>
        /// <param name="value"></param>
        public static implicit operator ulong(ObjectId value)
        {
            return value.id;
        }

        #region equals and hash
        /// <summary>
        /// ==
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator ==(ObjectId a, ObjectId b)
        {
            // Compares the raw values only. A default ObjectId equals one built from 0.
            return a.id == b.id;
        }

        /// <summary>
        /// !=
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator !=(ObjectId a, ObjectId b)
        {
            return a.id != b.id;
        }

        /// <summary>
        /// ==
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator ==(ObjectId a, ulong b)
        {
            // This overload lets ids be compared with ulong literals directly, without converting
            // them first.
            return a.id == b;
        }

        /// <summary>
        /// !=
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator !=(ObjectId a, ulong b)
        {
            return a.id != b;
        }

        /// <summary>
        /// ==
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Only another ObjectId can be equal. A boxed ulong with the same value is not equal
            // here, even though == with a ulong is true.
            return obj is ObjectId oid && oid == this;
        }

        /// <summary>
        /// Gets the HashCode for the object
        /// </summary>
        public override int GetHashCode()
        {
            // Uses the ulong's hash, so this agrees with Equals and the id can serve as a
            // dictionary key.
            return id.GetHashCode();
        }
        #endregion equals and hash

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            return id.ToString();
        }
    }
}
