// Stand-in for the Lormemex.Cogs.Math assembly, which is not served: the vector, rotation and
// colour values that src/ uses.
namespace Lormemex.Cogs.Math;

public record struct Vector2(float X, float Y)
{
    public static readonly Vector2 Zero = new(0, 0);
}

public record struct Vector3(float X, float Y, float Z);

public record struct Vector4(float X, float Y, float Z, float W);

public readonly record struct Vector3d(double X, double Y, double Z)
{
    public static readonly Vector3d Zero = new(0, 0, 0);
    public static readonly Vector3d One = new(1, 1, 1);

    public double Length => System.Math.Sqrt(X * X + Y * Y + Z * Z);

    public static Vector3d operator -(Vector3d a, Vector3d b) => new(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
}

public readonly record struct Quaternion(double X, double Y, double Z, double W)
{
    public static readonly Quaternion Identity = new(0, 0, 0, 1);
}

public readonly record struct Color(float A, float R, float G, float B)
{
    public static Color FromArgb(float a, float r, float g, float b) => new(a, r, g, b);
}
