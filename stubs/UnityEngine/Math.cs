// Stand-in for the Unity engine's math types (vectors, rotations, colours, Mathf, Random), so that
// the game's scripts run here. Written from the scripts' calls, with real results.
using System;

namespace UnityEngine
{
  public struct Vector2
  {
    public float x;
    public float y;

    public Vector2(float x, float y)
    {
      this.x = x;
      this.y = y;
    }

    public float magnitude => (float)Math.Sqrt(x * x + y * y);
    public Vector2 normalized => magnitude > 1e-5f ? new Vector2(x / magnitude, y / magnitude) : new Vector2(0, 0);

    public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
  }

  public struct Vector3
  {
    public float x;
    public float y;
    public float z;

    public Vector3(float x, float y, float z)
    {
      this.x = x;
      this.y = y;
      this.z = z;
    }

    public Vector3(float x, float y) : this(x, y, 0) { }

    public static Vector3 zero => new Vector3(0, 0, 0);
    public static Vector3 one => new Vector3(1, 1, 1);
    public static Vector3 up => new Vector3(0, 1, 0);
    public static Vector3 down => new Vector3(0, -1, 0);

    public float sqrMagnitude => x * x + y * y + z * z;
    public float magnitude => (float)Math.Sqrt(sqrMagnitude);
    public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

    public void Normalize() => this = normalized;

    public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
    public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
    public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator *(float d, Vector3 a) => a * d;
    public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
    public static bool operator ==(Vector3 a, Vector3 b) => (a - b).sqrMagnitude < 1e-10f;
    public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
    public override bool Equals(object other) => other is Vector3 v && this == v;
    public override int GetHashCode() => HashCode.Combine(x, y, z);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
  }

  public struct Quaternion
  {
    public float x;
    public float y;
    public float z;
    public float w;

    public Quaternion(float x, float y, float z, float w)
    {
      this.x = x;
      this.y = y;
      this.z = z;
      this.w = w;
    }

    public static Quaternion identity => new Quaternion(0, 0, 0, 1);

    // Unity's order: z first, then x, then y.
    public static Quaternion Euler(Vector3 euler)
    {
      return Axis(0, 1, 0, euler.y) * Axis(1, 0, 0, euler.x) * Axis(0, 0, 1, euler.z);
    }

    public Vector3 eulerAngles
    {
      get
      {
        var sinX = Mathf.Clamp(2 * (w * x - y * z), -1, 1);
        var ex = Math.Asin(sinX);
        var ey = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
        var ez = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
        return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
      }
    }

    public static Quaternion LookRotation(Vector3 forward) => LookRotation(forward, Vector3.up);

    public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
    {
      if (forward.sqrMagnitude < 1e-10f)
        return identity;
      var f = forward.normalized;
      var r = Vector3.Cross(upwards, f).normalized;
      if (r.sqrMagnitude < 1e-10f)
        r = new Vector3(1, 0, 0);
      var u = Vector3.Cross(f, r);
      var trace = r.x + u.y + f.z;
      if (trace > 0)
      {
        var s = (float)Math.Sqrt(trace + 1) * 2;
        return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
      }
      if (r.x > u.y && r.x > f.z)
      {
        var s = (float)Math.Sqrt(1 + r.x - u.y - f.z) * 2;
        return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
      }
      if (u.y > f.z)
      {
        var s = (float)Math.Sqrt(1 + u.y - r.x - f.z) * 2;
        return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
      }
      var t = (float)Math.Sqrt(1 + f.z - r.x - u.y) * 2;
      return new Quaternion((f.x + r.z) / t, (f.y + u.z) / t, t / 4, (r.y - u.x) / t);
    }

    public static float Dot(Quaternion a, Quaternion b) => a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;

    public static float Angle(Quaternion a, Quaternion b)
    {
      var dot = Math.Min(Math.Abs(Dot(a, b)), 1f);
      return dot > 0.999999f ? 0 : Degrees(Math.Acos(dot) * 2);
    }

    public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegreesDelta)
    {
      var angle = Angle(from, to);
      return angle == 0 ? to : Slerp(from, to, Math.Min(1f, maxDegreesDelta / angle));
    }

    public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
    {
      var dot = Dot(a, b);
      if (dot < 0)
      {
        b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
        dot = -dot;
      }
      // t is not clamped here, so values outside 0 to 1 extrapolate, whereas Unity's
      // Quaternion.Slerp clamps t to that range.
      double wa = 1 - t, wb = t;
      if (dot < 0.9995f)
      {
        var theta = Math.Acos(dot);
        wa = Math.Sin((1 - t) * theta) / Math.Sin(theta);
        wb = Math.Sin(t * theta) / Math.Sin(theta);
      }
      var q = new Quaternion((float)(a.x * wa + b.x * wb), (float)(a.y * wa + b.y * wb), (float)(a.z * wa + b.z * wb), (float)(a.w * wa + b.w * wb));
      var n = (float)Math.Sqrt(Dot(q, q));
      return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
    }

    public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

    public static Quaternion operator *(Quaternion a, Quaternion b)
    {
      return new Quaternion(
        a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
        a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
        a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
        a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
    }

    public static Vector3 operator *(Quaternion q, Vector3 v)
    {
      var p = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
      return new Vector3(p.x, p.y, p.z);
    }

    private static Quaternion Axis(float ax, float ay, float az, float degrees)
    {
      var half = degrees * Mathf.Deg2Rad / 2;
      var s = (float)Math.Sin(half);
      return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
    }

    private static float Degrees(double radians)
    {
      var degrees = (float)(radians * 180 / Math.PI) % 360;
      return degrees < 0 ? degrees + 360 : degrees;
    }
  }

  public struct Color
  {
    public float r;
    public float g;
    public float b;
    public float a;

    public Color(float r, float g, float b, float a)
    {
      this.r = r;
      this.g = g;
      this.b = b;
      this.a = a;
    }

    public Color(float r, float g, float b) : this(r, g, b, 1) { }

    public static Color red => new Color(1, 0, 0);
    public static Color white => new Color(1, 1, 1);
    public static Color black => new Color(0, 0, 0);

    public static Color operator +(Color x, Color y) => new Color(x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a);
    public static Color operator -(Color x, Color y) => new Color(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a);
    public static Color operator *(Color x, float d) => new Color(x.r * d, x.g * d, x.b * d, x.a * d);
    public static Color operator /(Color x, float d) => new Color(x.r / d, x.g / d, x.b / d, x.a / d);
    public static bool operator ==(Color x, Color y)
    {
      var d = x - y;
      return d.r * d.r + d.g * d.g + d.b * d.b + d.a * d.a < 1e-10f;
    }

    public static bool operator !=(Color x, Color y) => !(x == y);
    public override bool Equals(object other) => other is Color c && this == c;
    public override int GetHashCode() => HashCode.Combine(r, g, b, a);
    public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
  }

  public struct Rect
  {
    public float x;
    public float y;
    public float width;
    public float height;

    public Rect(float x, float y, float width, float height)
    {
      this.x = x;
      this.y = y;
      this.width = width;
      this.height = height;
    }
  }

  public static class Mathf
  {
    public const float Deg2Rad = (float)(Math.PI / 180);

    public static float Abs(float f) => Math.Abs(f);
    public static float Max(float a, float b) => Math.Max(a, b);
    public static float Min(float a, float b) => Math.Min(a, b);
    public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
    public static float Clamp01(float value) => Clamp(value, 0, 1);
    public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
    public static float Round(float f) => (float)Math.Round(f);
    public static int RoundToInt(float f) => (int)Math.Round(f);

    public static float SmoothStep(float from, float to, float t)
    {
      t = Clamp01(t);
      t = -2 * t * t * t + 3 * t * t;
      return to * t + from * (1 - t);
    }
  }

  public static class Random
  {
    /// <summary>
    /// Both Range methods draw from System.Random, so a given seed yields other numbers than
    /// Unity's own generator would.
    /// </summary>
    internal static System.Random generator = new System.Random();

    // Both ends included.
    public static float Range(float min, float max) => min + (float)(generator.Next() / (double)(int.MaxValue - 1)) * (max - min);

    // The maximum is excluded, and min comes back when max is not above it.
    public static int Range(int min, int max) => max > min ? generator.Next(min, max) : min;
  }
}
