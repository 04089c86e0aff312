using System;

namespace wrench
{
    /// <summary>
    /// Piecewise linear lookup over a monotonic table, ascending or descending. Both arrays are
    /// kept by reference.
    /// </summary>
    internal class LinearInterpolator
    {

	private double[] yy; // 求めたい値
	private int n;
	/// <summary>
	/// With mm = 2 the search returns j in 0..n-2, so rawInterpolate always has a point at j+1.
	/// </summary>
	private readonly int mm = 2;
	private int jsav;
	private int cor;
	private int dj;
	private double[] xx;
	/// @param xValues - 補間用のx軸（波長等）配列
	/// @param yValues - 補間用のy軸（光度等）配列
	public LinearInterpolator(double[] xValues, double[] yValues) {
		yy = yValues;
		n = xValues.Length;
		jsav = 0;
		cor = 0;
		dj = Math.Min(1, (int)Math.Pow(n, 0.25));
		xx = xValues;
	}

	private double rawInterpolate(int j, double x) {
		// Equal neighbouring x values return yy[j], avoiding division by zero. Outside the table
		// the end segment is extended linearly.
		if (xx[j] == xx[j + 1]) return yy[j]; else return yy[j] + (x - xx[j]) / (xx[j + 1] - xx[j]) * (yy[j + 1] - yy[j]); // 傾き
	}

	/// 指定した波長の光強度値を補間値から取得する。
	/// @param x 波長等
	/// @return 光度等
	public double getInterpolateValue(double x) {
		// When the last search moved the index little, the next search hunts outward from it
		// instead of bisecting, which suits queries in increasing order.
		int j = cor != 0 ? hunt(x) : locate(x);
		return rawInterpolate(j, x);
	}

	private int locate(double x) {
		if (n < 2 || mm < 2 || mm > n) {
			System.Console.WriteLine(this + " Locate size error");
			return 0; // ERROR
		}
		bool ascnd = (xx[n - 1] >= xx[0]); //True if ascending order of table, false otherwise.
		int jl = 0; // Lower and upper limits.
		int ju = n - 1;
		while (ju - jl > 1) { // If we are not yet done,
			int jm = (ju + jl) >> 1; //compute a midpoint,
			if (x >= xx[jm] == ascnd) {
				jl = jm; // and replace either the lower limit
			} else {
				ju = jm; // or the upper limit,
			}
		}
		// as appropriate.
		cor = Math.Abs(jl - jsav) > dj ? 0 : 1;
		// Decide whether to use hunt or locate next time.
		jsav = jl;
		return Math.Max(0, Math.Min(n - mm, jl - ((mm - 2) >> 1)));
	}

	//	    Given a value x, returns a value j such that x is (insofar as possible) centered in the subrange
	//	    xx[j..j+mm-1], where xx is the stored pointer. The values in xx[0..n-1] must be monotonic, either increasing
	//	    or decreasing. j is returned in the range 0..n-mm.
	private int hunt(double x) {
		int jl = jsav, jm, ju, inc = 1;
		if (n < 2 || mm < 2 || mm > n) {
			System.Console.WriteLine(this + " Hunt size error");
			return 0; // ERROR
		}
		bool ascnd = (xx[n - 1] > xx[0]); // True if ascending order of table, false otherwise.
		if (jl < 0 || jl > n - 1) { // Input guess not useful. Go immediately to bisection.
			jl = 0;
			ju = n - 1;
		} else {
			if (x >= xx[jl] == ascnd) { // Hunt up:
				for (;;) {
					ju = jl + inc;
					if (ju >= n - 1) {
						ju = n - 1;
						break;
					} else if (x < xx[ju] == ascnd) break; // Try again.
					else { // Not done, so double the increment
						jl = ju; // and try again.
						inc += inc;
					}
				}
			} else { // Hunt down:
				ju = jl;
				for (;;) {
					jl -= inc;
					if (jl <= 0) {
						jl = 0;
						break;
					} else if (x >= xx[jl] == ascnd) break; // Try again.
					else { // Not done, so double the increment
						ju = jl; // and try again.
						inc += inc;
					}
				}
			}
		}
		while (ju - jl > 1) { // If we are not yet done,
			jm = (ju + jl) >> 1; //compute a midpoint,
			if (x >= xx[jm] == ascnd) {
				jl = jm; // and replace either the lower limit
			} else {
				ju = jm; // or the upper limit,
			}
		}
		// as appropriate.
		cor = Math.Abs(jl - jsav) > dj ? 0 : 1;
		// Decide whether to use hunt or locate next time.
		jsav = jl;
		return Math.Max(0, Math.Min(n - mm, jl - ((mm - 2) >> 1))); // midpoint
	}

	/// <summary>
	/// 補間値算出
	/// </summary>
	/// <param name="xPoints">x軸配列</param>
	/// <param name="yPoints">y軸配列</param>
	/// <param name="z">所望の波長を渡す</param>
	/// <returns></returns>
	public double interpolate(double[] xPoints, double[] yPoints, double z) {
		// arrangements
		int sub = 0;
		// Polynomial through all given points by Neville's scheme, independent of the stored
		// table. Two points give a straight line: (1060, a) and (1080, b) at 1070 yield (a+b)/2.
		// Duplicate x values return NaN.
		int len = xPoints.Length;
		double[] ye = new double[len];
		double[] yd = new double[len];
		double ydDis = double.PositiveInfinity;

		for (int i = 0; i < len; i++) {
			ye[i] = yPoints[i];
			yd[i] = yPoints[i];
			double tempDis = Math.Abs(z - xPoints[i]);
			if (tempDis < ydDis) {
				sub = i;
				ydDis = tempDis;
			}
		}
		double temp_y = yPoints[sub];
		for (int i = 1; i < len; i++) {
			for (int j = 0; j < len - i; j++) {
				double ho;
				double hp;
				double w;
				ho = xPoints[j] - z;
				hp = xPoints[i + j] - z;
				w = xPoints[j] - xPoints[i + j];
				if (w == 0.0) return double.NaN;
				double den = (ye[j + 1] - yd[j]) / w;
				ye[j] = ho * den;
				yd[j] = hp * den;
			}
			// Takes the path through the tableau that stays centred on the point nearest z.
			if (sub < 0.5 * (len - i + 1)) {
				temp_y = temp_y + ye[sub];
			} else {
				sub--;
				temp_y = temp_y + yd[sub];
			}
		}
		return temp_y;
	}
    }
}
