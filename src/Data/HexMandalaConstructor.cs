/*
 * Turns a seed (a word of at least three letters, or three comma-separated integers) and a colour
 * list into a mandala bitmap of coloured triangles, drawn as a full hexagon or as a single
 * triangle. Initialise checks the seed, builds the brushes and picks the combining function f.
 * Calculate reduces the seed to three colours c1..c3 and a centre colour c0. MakePicture sizes the
 * bitmap, then DrawBorder and PaintPicture fill it row by row, each new colour being f of colours
 * already drawn. The State field orders these calls, and Value reduces colour numbers into
 * 1..colourCount.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dorvaren.HexMandala.Forms.Controls;

namespace Dorvaren.HexMandala.Data
{
  public class HexMandalaConstructor
  {
    /// <summary>
    /// Combines two colour numbers into one; set in Initialise and used by both Calculate and
    /// PaintPicture.
    /// </summary>
    delegate int F(int a, int b);

    public static bool DebugMode
    {
      get { return true; }
    }

    /// <summary>
    /// Sine of 60 degrees, the height of an equilateral triangle of side 1; used for the bitmap
    /// aspect ratio, the triangle width and Rot60.
    /// </summary>
    private readonly float c = (float) (Math.Sqrt(3) / 2);
    /// <summary>
    /// True draws the full hexagon centred in the bitmap; false draws one triangle with its apex at
    /// the bottom centre.
    /// </summary>
    private readonly bool hexagon;
    /// <summary>
    /// Coefficients and power of the configured (ax + by)^n formula, captured by the f lambdas.
    /// </summary>
    private int a;
    private int b;
    private int n;
    public readonly string Seed;
    private Graphics mandalaGraphics;
    private State state;

    private HexMandalaConstructor(string seed)
    {
      // An empty or whitespace seed falls back to a default word; Initialise validates Seed.
      Seed = string.IsNullOrWhiteSpace(seed) ? "HexMandala" : seed.Trim();
    }

    /// <summary>
    /// Triangle mode: the named colour list is cleared and refilled from the bound colours, so
    /// colourCount equals the number of bound entries.
    /// </summary>
    public HexMandalaConstructor(string seed, string name, BindingSource colours) : this(seed)
    {
      hexagon = false;
      ColourList colourList = new ColourList(Program.Conf, name);
      colourList.Clear();
      foreach (Colour colour in colours) colourList.Add(colour);
      colourCount = colours.Count;
      Initialise(Seed, colourList);
    }

    /// <summary>
    /// Hexagon mode: the named list is loaded and colourCount is the smaller of the requested count
    /// and the list size, e.g. 12 requested from 8 loaded gives 8.
    /// </summary>
    public HexMandalaConstructor(string seed, string name, int colourcount) : this(seed)
    {
      hexagon = true;
      ColourList colourList = new ColourList(Program.Conf, name);
      colourList.Load();
      colourCount = colourcount < colourList.Count ? colourcount : colourList.Count;
      Initialise(Seed, colourList);
    }

    private int Width;
    private int Height;
    /// <summary>
    /// du is a triangle's base width, dv its height and dv3 a third of dv (the centroid offset);
    /// all are set by MakePicture.
    /// </summary>
    private float du;
    private float dv;
    private float dv3;
    /// <summary>
    /// Number of triangle rows from the centre to the border.
    /// </summary>
    private int h;
    private SolidBrushSet brush;
    private int colourCount;
    private Pen pen;
    private F f;
    private string functionText;
    private string error;
    private bool grid;
    /// <summary>
    /// Cyclic shift added to every colour number when painting; see FillTriangle.
    /// </summary>
    private int offset;
    private Bitmap mandala;
    private bool isValid;
    /// <summary>
    /// Backing fields for c1, c2, c3 and c0: the colours of the first row and of the centre.
    /// </summary>
    private int colour1;
    private int colour2;
    private int colour3;
    private int colour0;

    /// <summary>
    /// Declaration order matters, because MakePicture compares state &lt; Calculated to decide
    /// whether Calculate must run first.
    /// </summary>
    enum State
    {
      Error,
      New,
      Calculated,
      Done
    }

    /// <summary>
    /// State becomes New only when the colour set has at least two entries and the seed matches;
    /// otherwise it stays Error and Error says why. The formula is configured in both cases.
    /// </summary>
    private void Initialise(string seed, ColourList clr)
    {
      isValid = false;
      state = State.Error;
      Error = "constructing...";
      if (MakeBrushSet(clr))
      {
        // Accepts three or more letters, or three non-negative integers separated by commas with
        // optional spaces or tabs, e.g. "12, 7,3".
        Regex re = new Regex("^([a-z]{3,}|[0-9]+[\t ]*,[\t ]*[0-9]+[\t ]*,[\t ]*[0-9]+)$", RegexOptions.IgnoreCase);
        isValid = re.Match(seed).Success;
        if (!isValid) Error = "Invalid name.";
        else
        {
          state = State.New;
          Error = "OK";
        }
      }

      // Only the (ax + by)^n formula with a, b or n other than 1 gets its own f. Every other
      // setting, including a = b = n = 1, reaches the default x + y.
      switch (Program.Conf.GetValue("Calculation", "Formula", "x+y"))
      {
        case "(ax + by)^n":
          a = Program.Conf.GetValue("Calculation", "A", 1);
          b = Program.Conf.GetValue("Calculation", "B", 1);
          n = Program.Conf.GetValue("Calculation", "N", 1);
          if (a != 1 || b != 1 || n != 1)
          {
            switch (n)
            {
              case 1:
                f = (x, y) => Value(a*x + b*y);
                break;
              case 2:
                f = (x, y) =>
                {
                  int t = Value(a*x + b*y);
                  return Value(t*t);
                };
                break;
              case 3:
                f = (x, y) =>
                {
                  int t = Value(a*x + b*y);
                  return Value(t*t*t);
                };
                break;
              case 4:
                f = (x, y) =>
                {
                  int t = Value(a*x + b*y);
                  return Value(t*t*t*t);
                };
                break;
              default:
                // The power is built up one factor at a time, each product brought back into
                // 1..colourCount by Value, so it cannot overflow and gives what Value gives for
                // the whole power; the cases above take the sum through Value for the same reason.
                f = (x, y) =>
                {
                  // With n of zero or less the loop does not run and f returns 1.
                  int t = Value(a*x + b*y), p = 1;
                  for (int i = 0; i < n; i++) p = Value(p*t);
                  return p;
                };
                break;
            }
            // Error is overwritten only when the seed was valid, so an earlier message survives.
            if (isValid) Error = $"OK, ({a}x + {b}y)^{n}";
            // Builds the readable formula, e.g. a = 2, b = 1, n = 2 gives "(2*x + y)^2".
            function = n == 1 ? "" : "(";
            function += a == 1 ? "x + " : $"{a}*x + ";
            function += b == 1 ? "y" : $"{b}*y";
            if (n != 1) function += $")^{n}";

            break;
          }

          // With a = b = n = 1 the formula equals x + y, so it shares the default branch.
          goto default;
        default:
          function = "x + y";
          f = (x, y) => Value(x + y);
          break;
      }

      // Wraps the formula in the Value reduction actually applied, e.g. "(x + y - 1) modulo 5 +
      // 1".
      function = $"({function} - 1) modulo {colourCount} + 1";
    }

    /// <summary>
    /// Derives c1, c2, c3 and c0 from the seed and moves state to Calculated. On an invalid seed it
    /// returns false with Error set; isValid is cleared first, so a failure leaves the object
    /// marked invalid.
    /// </summary>
    public bool Calculate()
    {
      if (state == State.Error || !IsValid) return false;

      isValid = false;
      Error = "Calculating...";

      // Unanchored here, because the anchored pattern in Initialise has already checked the seed's
      // shape.
      Regex re = new Regex("(?<C1>[0-9]+)[\t ]*,[\t ]*(?<C2>[0-9]+)[\t ]*,[\t ]*(?<C3>[0-9]+)", RegexOptions.ExplicitCapture);
      Match match = re.Match(Seed);
      if (match.Success)
      {
        int v1;
        // TryParse still fails on digit strings too large for int, e.g. "99999999999".
        if (!int.TryParse(match.Groups["C1"].Value, out v1))
        {
          Error = $"Invalid seed C1 = '{match.Groups["C1"].Value}'";
          return false;
        }
        int v2;
        if (!int.TryParse(match.Groups["C2"].Value, out v2))
        {
          Error = $"Invalid seed C2 = '{match.Groups["C2"].Value}'";
          return false;
        }
        int v3;
        if (!int.TryParse(match.Groups["C3"].Value, out v3))
        {
          Error = $"Invalid seed C3 = '{match.Groups["C3"].Value}'";
          return false;
        }
        c1 = Value(v1);
        c2 = Value(v2);
        c3 = Value(v3);
      }
      else
      {
        // Letter values are written forward and then mirrored into an array twice as long, so
        // "abc" becomes 1,2,3,3,2,1 before any colour reduction.
        int l = 2*Seed.Length;
        int[] v = new int[l];
        for (int i = 0; i < Seed.Length; i++)
        {

          int x = 0;
          int c = Seed[i];
          // Letters map to 1..26 regardless of case, then into the colour range; any other
          // character rejects the seed.
          if ('a' <= c && c <= 'z')
            x = Value(c - 'a' + 1);
          else if ('A' <= c && c <= 'Z')
            x = Value(c - 'A' + 1);
          else
          {
            Error = $"Invalid character '{c}'";
            return false;
          }
          v[i] = x;
          v[l - i - 1] = x;
        }
        // Each pass replaces v[i] by f of itself and its right neighbour, shortening the live part
        // by one until three values remain. Example with five colours, f = x + y and seed "abc":
        // 1,2,3,3,2,1 becomes 3,5,1,5,3, then 3,1,1,3, then 4,2,4, so c1 = 4, c2 = 2, c3 = 4.
        for (int j = l - 1; j >= 3; j--)
          for (int i = 0; i < j; i++)
          {
            v[i] = f(v[i], v[i+1]);
          }
        c1 = v[0];
        c2 = v[1];
        c3 = v[2];
      }
      
      // Centre colour; for the example above f(f(4,2), f(2,4)) = f(1,1) = 2.
      c0 = f(f(c1, c2), f(c2, c3));
      isValid = true;
      Error = "OK";
      state = State.Calculated;
      return true;

    }

    /// <summary>
    /// Needs at least two colours. Brush indices follow the list order from 0, and the one-pixel
    /// black pen serves both the border and the grid.
    /// </summary>
    private bool MakeBrushSet(ColourList clr)
    {
      // Put colours of this colour set into this paint set
      if (clr.Count < 2)
      {
        Error = $"Invalid colour set \"{clr.Name}\"";
        return false;
      }
      brush = new SolidBrushSet(clr.Name);
      foreach (Colour colour in clr)
        brush.AddBrush(colour.Clr);
      pen = new Pen(Color.Black, 1);
      return true;
    }

    /// <summary>
    /// Maps a positive number into 1..colourCount; with five colours, 5 gives 5, 6 gives 1 and 12
    /// gives 2.
    /// </summary>
    private int Value(int a)
    {
      return (a - 1)%colourCount + 1;
    }

    /// <summary>
    /// Converts drawing coordinates to bitmap pixels; u grows rightwards from the horizontal
    /// centre.
    /// </summary>
    private float X(float u)
    {
      return u + Width/2;
    }

    /// <summary>
    /// v grows upwards; its origin is the bitmap centre for the hexagon and the bottom edge for the
    /// triangle.
    /// </summary>
    private float Y(float v)
    {
      return -v + (hexagon ? Height/2 : Height);
    }

    /// <summary>
    /// Hexagon mode draws a hexagon h triangles in radius plus its three long diagonals; triangle
    /// mode draws one triangle with its apex at the origin.
    /// </summary>
    private void DrawBorder()
    {
      if (state != State.New) return;

      PointF[] P =
        hexagon
          ? new[]
            {
              new PointF(X(-h*du/2), Y(h*dv)),
              new PointF(X(h*du/2), Y(h*dv)),
              new PointF(X(h*du), Y(0)),
              new PointF(X(h*du/2), Y(-h*dv)),
              new PointF(X(-h*du/2), Y(-h*dv)),
              new PointF(X(-h*du), Y(0))
            }
          : new[]
            {
              new PointF(X(-h*du/2), Y(h*dv)),
              new PointF(X(h*du/2), Y(h*dv)),
              new PointF(X(0), Y(0))
            };
      mandalaGraphics.DrawPolygon(pen, P);
      if (!hexagon) return;
      mandalaGraphics.DrawLine(pen, P[0], P[3]);
      mandalaGraphics.DrawLine(pen, P[1], P[4]);
      mandalaGraphics.DrawLine(pen, P[2], P[5]);
    }

    /// <summary>
    /// Triangle (U, V) has its reference point U half-base-widths across and V row heights up; row
    /// V holds U from -V to V.
    /// </summary>
    float u(int U, int V)
    {
      return U*du/2;
    }

    float v(int U, int V)
    {
      return V*dv;
    }

    enum Orientation
    {
      UP = 0,
      DOWN = 1
    }

    enum Sector
    {
      A = 0,
      B = 1,
      C = 2,
      D = 3,
      E = 4,
      F = 5
    }

    /// <summary>
    /// UP triangles have one vertex at the reference point and their base one row above; DOWN
    /// triangles are the reverse. (0,0) is UP, and each step in U or V flips the orientation.
    /// </summary>
    Orientation o(int U, int V)
    {
      return (U + V)%2 == 0 ? Orientation.UP : Orientation.DOWN;
    }

    /// <summary>
    /// Gives the reference point of the triangle's image under a 60 degree anticlockwise turn about
    /// the origin. The point is moved to the centroid (2/3 row above for UP, 1/3 for DOWN),
    /// rotated, then moved back by the opposite orientation's offset, since the turn swaps UP and
    /// DOWN.
    /// </summary>
    private PointF Rot60(Orientation o, PointF P)
    {
      float x = P.X;
      float y = P.Y;
      y += o == Orientation.UP ? dv3*2 : dv3;
      float x1 = x/2 - y*c;
      float y1 = x*c + y/2;
      y1 += o == Orientation.UP ? -dv3 : -dv3*2;
      return new PointF(x1, y1);
    }

    private PointF MirY(PointF P)
    {
      return new PointF(-P.X, P.Y);
    }

    /// <summary>
    /// Fills one triangle from its reference point in drawing coordinates. In triangle mode it also
    /// writes the colour number, centred horizontally, about three quarters of a row above the
    /// reference point.
    /// </summary>
    private bool FillTriangle(Orientation o, PointF p, int index)
    {
      PointF[] P = null;
      PointF label = new PointF(0, 0);

      switch (o)
      {
        case Orientation.UP:
          P =
            new[]
            {
              new PointF(X(p.X), Y(p.Y)),
              new PointF(X(p.X + du/2), Y(p.Y + dv)),
              new PointF(X(p.X - du/2), Y(p.Y + dv))
            };
          if (!hexagon)
            label = new PointF(X(p.X), Y(p.Y + 3*dv/4));
          break;
        case Orientation.DOWN:
          P =
            new[]
            {
              new PointF(X(p.X), Y(p.Y + dv)),
              new PointF(X(p.X + du/2), Y(p.Y)),
              new PointF(X(p.X - du/2), Y(p.Y))
            };
          if (!hexagon)
            label = new PointF(X(p.X), Y(p.Y + 3*dv/4));
          break;
        default:
          state = State.Error;
          Error = $"BUG: triangle orientation unknown. {o}";
          break;
      }

      if (P == null) return false;

      // Offset shifts colours cyclically. One correction suffices because % keeps the dividend's
      // sign with magnitude below colourCount. Example: five colours, index 5, offset -7 gives -3,
      // corrected to 2, so brush 2 and caption 3.
      int ix = (index + offset - 1)%colourCount;
      if (ix < 0)
        ix += colourCount;

      mandalaGraphics.FillPolygon(brush[ix], P);
      if (!hexagon)
      using (Font font = new Font("Arial", 6.0f))
      {

        string caption = (ix + 1).ToString();
        SizeF box = mandalaGraphics.MeasureString(caption, font);
        Color clr = brush[ix].Color;
        // Each channel is inverted for contrast, except that a channel within 32 of mid grey,
        // where inversion would barely differ, uses 255 instead.
        int r = Math.Abs(128 - clr.R) < 32 ? 255 : 255 - clr.R;
        int g = Math.Abs(128 - clr.G) < 32 ? 255 : 255 - clr.G;
        int b = Math.Abs(128 - clr.B) < 32 ? 255 : 255 - clr.B;
        using (SolidBrush sb = new SolidBrush(Color.FromArgb(r, g, b)))
          mandalaGraphics.DrawString(caption, font, sb, new PointF(label.X - (box.Width / 2), label.Y));
      }
      if (Grid)  
        mandalaGraphics.DrawPolygon(pen, P);
      return true;
    }

    /// <summary>
    /// Rejects colour numbers outside 1..colourCount, then draws the triangle and its rotated
    /// copies, flipping the orientation at each 60 degree step.
    /// </summary>
    private bool FillTriangle(int U, int V, int index)
    {
      if (index <= 0 || colourCount < index)
      {
        state = State.Error;
        Error = $"BUG: colour index out of range. 1 <= {index} <= {colourCount}";
        return false;
      }

      Orientation a1 = o(U, V);
      Orientation a2 = a1 == Orientation.UP ? Orientation.DOWN : Orientation.UP;
      PointF p = new PointF(u(U, V), v(U, V));
      if (!FillTriangle(a1, p, index)) return false;
      // Hexagon mode draws all six rotations, giving sixfold symmetry.
      if (hexagon)
      {
        p = Rot60(a1, p);
        if (!FillTriangle(a2, p, index)) return false;
        p = Rot60(a2, p);
        if (!FillTriangle(a1, p, index)) return false;
        p = Rot60(a1, p);
        if (!FillTriangle(a2, p, index)) return false;
        p = Rot60(a2, p);
        if (!FillTriangle(a1, p, index)) return false;
        p = Rot60(a1, p);
        if (!FillTriangle(a2, p, index)) return false;
      }
      else
      {
        // Triangle mode draws only the turns by 60 and 300 degrees (the first and fifth steps);
        // the other steps only advance the point.
        p = Rot60(a1, p);
        if (!FillTriangle(a2, p, index)) return false;
        p = Rot60(a2, p);
        p = Rot60(a1, p);
        p = Rot60(a2, p);
        p = Rot60(a1, p);
        if (!FillTriangle(a2, p, index)) return false;
      }
      return true;
    }

    /// <summary>
    /// Maps U in row V to an array slot: U = -V goes to 0 and U = V to 2V, so PaintPicture uses
    /// slots 0..2h-2 of the 2h+1 allocated.
    /// </summary>
    int index(int u, int v)
    {
      return u + v;
    }

    /// <summary>
    /// Paints the centre with c0 and row 1 with c1, c2, c3 at U = -1, 0, 1, then builds rows 2 to
    /// h-1. v holds the previous row and w the one being built; i trails the previous row's centre,
    /// so each centre is f of the centres of the two rows before it.
    /// </summary>
    private void PaintPicture()
    {
      if (state != State.New) return;

      if (!FillTriangle(0, 0, c0)) return;
      if (!FillTriangle(-1, 1, c1)) return;
      if (!FillTriangle(0, 1, c2)) return;
      if (!FillTriangle(1, 1, c3)) return;

      int i = c0;

      int[] v = new int[2*h + 1];
      v[0] = c1;
      v[1] = c2;
      v[2] = c3;

      int[] w = new int[2*h + 1];

      for (int j = 2; j < h; j++)
      {
        // For j = 2 the centre is f(c0, c2), and i then becomes c2 for the next row.
        w[index(0, j)] = f(i, v[index(0, j - 1)]);
        i = v[index(0, j - 1)];
        if (!FillTriangle(0, j, w[index(0, j)])) return;
        Orientation V0 = o(0, j);
        // Rows with a DOWN centre (odd j) also fill U = ±1 from the centre and the previous
        // centre, so the pair loop below starts at k = 1.
        if (V0 == Orientation.DOWN)
        {
          w[index(1, j)] = f(w[index(0, j)], i);
          w[index(-1, j)] = f(w[index(0, j)], i);
          if (!FillTriangle(1, j, w[index(1, j)])) return;
          if (!FillTriangle(-1, j, w[index(-1, j)])) return;
        }
        // Each pass fills two triangles on each side from the previous row's pair. For j = 2, U =
        // 1 is f(c2, c3) and U = 2 is f(f(c2, c3), c3), mirrored as f(c2, c1) and f(f(c2, c1), c1)
        // at U = -1 and -2.
        for (int k = V0 == Orientation.UP ? 0 : 1; k < j; k += 2)
        {
          w[index(k + 1, j)] = f(v[index(k, j - 1)], v[index(k + 1, j - 1)]);
          w[index(k + 2, j)] = f(w[index(k + 1, j)], v[index(k + 1, j - 1)]);
          if (!FillTriangle(k + 1, j, w[index(k + 1, j)])) return;
          if (!FillTriangle(k + 2, j, w[index(k + 2, j)])) return;
          w[index(-k - 1, j)] = f(v[index(-k, j - 1)], v[index(-k - 1, j - 1)]);
          w[index(-k - 2, j)] = f(w[index(-k - 1, j)], v[index(-k - 1, j - 1)]);
          if (!FillTriangle(-k - 1, j, w[index(-k - 1, j)])) return;
          if (!FillTriangle(-k - 2, j, w[index(-k - 2, j)])) return;
        }

        w.CopyTo(v, 0);

      }
    }

    /// <summary>
    /// When set, each filled triangle is outlined with the black pen.
    /// </summary>
    public bool Grid
    {
      set { grid = value; }
      get { return grid; }
    }

    public int Offset
    {
      set { offset = value; }
      get { return offset; }
    }

    public string function
    {
      get { return this.functionText; }
      private set { this.functionText = value; }
    }

    /// <summary>
    /// Bitmap from the latest MakePicture call, replaced on each call.
    /// </summary>
    public Bitmap Mandala
    {
      get { return mandala; }
      private set { mandala = value; }
    }

    public bool IsValid
    {
      get { return isValid; }
      private set { isValid = value; }
    }

    public int c1
    {
      get { return colour1; }
      private set { this.colour1 = value; }
    }

    public int c2
    {
      get { return colour2; }
      private set { this.colour2 = value; }
    }

    public int c3
    {
      get { return colour3; }
      private set { this.colour3 = value; }
    }

    public int c0
    {
      get { return colour0; }
      private set { this.colour0 = value; }
    }

    /// <summary>
    /// Status message: "OK" after success, otherwise the reason the last step stopped.
    /// </summary>
    public string Error
    {
      get { return error; }
      private set { this.error = value; }
    }

    /// <summary>
    /// Draws h rows of triangles from centre to border on a 2 : √3 bitmap fitted inside x by y
    /// pixels, calling Calculate first if needed. For example, x = 800 and y = 600 give Width 692
    /// and Height 600, while x = 500 gives Width 500 and Height 433.
    /// </summary>
    public bool MakePicture(int h, int x, int y)
    {
      if (state < State.Calculated)
        Calculate();
      if (state == State.Error || !IsValid) return false;

      if (h < 2)
      {
        Error = $"Number of triangles h={h} too small (min is 2).";
        return false;
      }
      Error = "Make picture...";

      // Calculate size of picture.
      Width = (int) Math.Floor(y/c);
      if (x < Width)
      {
        Width = x;
        Height = (int) Math.Floor(x*c);
      }
      else
        Height = y;

      Mandala = new Bitmap(Width, Height);

      mandalaGraphics = Graphics.FromImage(Mandala);
      mandalaGraphics.FillRectangle(Brushes.White, new Rectangle(0, 0, Width, Height));

      if (hexagon)
      {
        this.h = h;
        // Integer division keeps dv whole: Height 600 with h = 10 gives dv 30, dv3 10 and du about
        // 34.6. dv drops below 3 once h exceeds Height/6.
        dv = Height/(2*h);
        dv3 = dv/3;
        du = dv/c;
        if (du < 2 || dv < 3)
        {
          int N = (Height/6);
          Error = $"Number of triangles h={h} too large (max is about {N}).";
          return false;
        }
      }
      else
      {
        this.h = h;
        // Here the h rows span the full height, so the limit is about Height/3.
        dv = Height/h;
        dv3 = dv/3;
        du = dv/c;
        if (du < 2 || dv < 3)
        {
          int N = (Height/3);
          Error = $"Number of triangles h={h} too large (max is about {N}).";
          return false;
        }
      }
      // A refused size above leaves the constructor valid, so it can be drawn again at another
      // size. Drawing steps run only in state New; any failure inside sets Error, which the check
      // after painting detects.
      IsValid = false;
      state = State.New;

      DrawBorder();
      PaintPicture();
      // Released before the result check, so the drawing surface is disposed on failure too.
      mandalaGraphics.Dispose();
      if (state != State.New) return false;

      IsValid = true;
      state = State.Calculated;
      Error = "OK";
      return true;
    }

  }
}
