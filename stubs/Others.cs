// Stand-ins for ComLibrary.Enums, the terrain raster config interface and the ValueUtils package,
// none of which is served here.
using System;
using System.Linq;
using System.Reflection;

namespace ComLibrary.Enums
{
    public enum PrimitiveType
    {
    }
}

namespace Lormemex.Cogs.Extensions.TerrainRasterConfig
{
    /// <summary>
    /// A raster source's settings; the renderer, a host program, hands one in.
    /// </summary>
    public interface IRasterSourceConfig
    {
    }
}

namespace ValueUtils
{
    /// <summary>
    /// Compares by value: two instances of T whose fields are all equal are equal.
    /// </summary>
    public abstract class ValueObject<T> : IEquatable<T> where T : ValueObject<T>
    {
        private static readonly FieldInfo[] fields =
            typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        public bool Equals(T other) => other is not null && fields.All(f => Equals(f.GetValue(this), f.GetValue(other)));

        public override bool Equals(object obj) => Equals(obj as T);

        public override int GetHashCode()
        {
            var hash = new HashCode();
            foreach (FieldInfo field in fields)
            {
                hash.Add(field.GetValue(this));
            }

            return hash.ToHashCode();
        }

        public static bool operator ==(ValueObject<T> a, ValueObject<T> b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(ValueObject<T> a, ValueObject<T> b) => !(a == b);
    }
}
