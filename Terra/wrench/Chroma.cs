/*
 * Computes colour values from a measured spectrum: chromaticity coordinates, luminous flux and a
 * colour temperature estimate. The constructor keeps two copies of the spectrum. One stays
 * untouched, and the other is a working copy that setRadiometricCorrection rewrites. The start and
 * end wavelength setters bound the range used. Each getter first calls resetCIE, which copies the
 * Constance.CIE_XYZ rows inside that range into XYZ and waveLength. It then calls interpolator,
 * which samples the working spectrum at those wavelengths into spectrum, and finally sums spectrum
 * against the colour-matching columns. getWaveLengthAndSpectrum hands back the arrays left by the
 * last such calculation.
 */
using System;
using System.Collections.Generic;
using wrench.utils;

namespace wrench {
    public class Chroma { // クロマクラス
        private double[] spectrumRaw = null; // 黒補正後のスペクトル配列。
        private double[] spectrumUncorrected = null; // 放射エネルギー補正前のスペクトル配列。
        private double[] waveLengthRaw = null; // スペクトル配列に対応する波長値
        private double[] radiometricCorrection = null; // 放射エネルギー補正値。
        private int startWaveLength = 360; // 計算を開始する波長
        private int endWaveLength = 830; // 計算を終了する波長
        private double[] waveLength = null;
        private double[] spectrum = null;
        /// <summary>
        /// Each entry holds one CIE table row as wavelength followed by the three colour-matching
        /// values summed into X, Y and Z; resetCIE refills it on every calculation.
        /// </summary>
        private List<double[]> XYZ = new List<double[]>(); // CIE等色関数

        public Chroma(double[] waveLengthRaw, double[] spectrumRaw) {
            this.waveLengthRaw = waveLengthRaw;
            this.spectrumRaw = new double[spectrumRaw.Length];
            Array.Copy(spectrumRaw, 0, this.spectrumRaw, 0, spectrumRaw.Length);
            // The working copy and the untouched copy are separate arrays so a later radiometric
            // correction always starts from the original values instead of an already corrected
            // spectrum; waveLengthRaw is kept by reference.
            this.spectrumUncorrected = (double[])this.spectrumRaw.Clone();
        }

        /// <summary> 計算開始する波長の設定
        /// <para>計算開始波長を設定する。範囲外の値を指定した場合、設定は破棄される。</para>
        /// @param startWaveLength - 計算開始する波長
        /// </summary>
        public void setStartWaveLength(int startWaveLength) {
            // The start may not lie below the first measured wavelength or the first CIE row, nor
            // above the current end. Because of that last test, moving the range upward (e.g. from
            // 360–500 to 700–830) needs setEndWaveLength first, otherwise setStartWaveLength(700)
            // is ignored while the end is still 500.
            if (this.waveLengthRaw == null || startWaveLength < this.waveLengthRaw[0] || startWaveLength < Constance.CIE_XYZ[0, 0] || startWaveLength > this.endWaveLength) {
                return; // 範囲外の値
            }
            this.startWaveLength = startWaveLength;
        }

        /// <summary>
        /// <para>計算終了する波長の設定</para>
        /// <para>計算終了波長を設定する。範囲外の値を指定した場合、設定は破棄される。</para>
        /// </summary>
        /// <param name="endWaveLength">計算終了する波長</param>
        public void setEndWaveLength(int endWaveLength) {
            // Mirror of the start check: the end may not pass the last measured wavelength or the
            // last CIE row, nor fall below the current start, so moving the range downward needs
            // setStartWaveLength first.
            if (this.waveLengthRaw == null || endWaveLength > this.waveLengthRaw[this.waveLengthRaw.Length - 1] || endWaveLength > Constance.CIE_XYZ[Constance.CIE_XYZ.GetLength(0) - 1, 0] || endWaveLength < this.startWaveLength) {
                return;
            }
            this.endWaveLength = endWaveLength;
        }

        /// @param radiometricCorrection - 放射補正値の配列
        public void setRadiometricCorrection(double[] radiometricCorrection) {
            this.radiometricCorrection = radiometricCorrection;

            if (this.radiometricCorrection == null) {
                return; // null の場合、以降の処理は行わない。
            }

            // Each call recomputes the working spectrum from spectrumUncorrected, so corrections
            // replace rather than compound; a correction array shorter than the spectrum is stored
            // but not applied, and null leaves the last applied correction in the working
            // spectrum.
            if (this.spectrumRaw != null && this.spectrumRaw.Length <= this.radiometricCorrection.Length) {
                for (int i = 0; i < this.spectrumRaw.Length; i++) {
                    this.spectrumRaw[i] = this.spectrumUncorrected[i] * this.radiometricCorrection[i];
                }
            }
        }

        /// <summary>
        /// 等色関数の初期化
        /// </summary>
        private void resetCIE() {
            if (this.XYZ.Count > 0) {
                this.XYZ.Clear();
            }
            // w has one slot per integer step from start to end inclusive, e.g. 360–830 gives 471;
            // rows are copied in table order only while inside the range and while slots remain,
            // and slots with no matching row stay 0.
            int w = this.endWaveLength - this.startWaveLength + 1;
            this.waveLength = new double[w];
            int count = 0;
            for (int i = 0; i < Constance.CIE_XYZ.GetLength(0); i++) {
                if (Constance.CIE_XYZ[i, 0] >= this.startWaveLength &&
                    Constance.CIE_XYZ[i, 0] <= this.endWaveLength &&
                    count < w) {
                    this.waveLength[count] = Constance.CIE_XYZ[i, 0];
                    this.XYZ.Add(new double[] { Constance.CIE_XYZ[i, 0], Constance.CIE_XYZ[i, 1], Constance.CIE_XYZ[i, 2], Constance.CIE_XYZ[i, 3] });
                    count++;
                }
            }
        }

        /// <summary>
        /// 色度計算用配列の作成
        /// </summary>
        private void interpolator() {
            // A fresh interpolator is built over the current working spectrum on every call;
            // waveLength must already be filled by resetCIE, and entry i of spectrum lines up with
            // XYZ[i].
            LinearInterpolator lp = new LinearInterpolator(this.waveLengthRaw, this.spectrumRaw);
            int wRaw = this.endWaveLength - this.startWaveLength + 1;
            this.spectrum = new double[wRaw];
            for (int i = 0; i < wRaw; i++) {
                this.spectrum[i] = lp.getInterpolateValue(this.waveLength[i]);
            }
        }

        /// <summary>
        /// 色度座標 [x, y, z] を返す
        /// </summary>
        public double[] getChromaticityCoordinate() {
            double[] chroma = new double[3]; // 色度格納配列

            // Gives null instead of coordinates when no raw data was supplied.
            if (this.waveLengthRaw == null || this.spectrumRaw == null) {
                return null;
            }

            this.resetCIE(); // 等色関数の初期化
            this.interpolator(); // 色度計算用配列の作成

            // X, Y and Z are the spectrum weighted by the three colour-matching columns; dividing
            // by their sum makes x + y + z = 1, e.g. X=2, Y=1, Z=1 gives 0.5, 0.25, 0.25, while a
            // zero sum gives NaN coordinates.
            for (int i = 0; i < XYZ.Count; i++) {
                chroma[0] = chroma[0] + (this.XYZ[i][1] * this.spectrum[i]);
                chroma[1] = chroma[1] + (this.XYZ[i][2] * this.spectrum[i]);
                chroma[2] = chroma[2] + (this.XYZ[i][3] * this.spectrum[i]);
            }
            double sum = chroma[0] + chroma[1] + chroma[2];
            chroma[0] = chroma[0] / sum;
            chroma[1] = chroma[1] / sum;
            chroma[2] = chroma[2] / sum;
            return chroma;
        }

        /// <summary>
        /// 光束を計算する
        /// </summary>
        /// <param name="relativeIntegrationTime"></param>
        /// <returns>光束</returns>
        public double getLuminousFlux(double relativeIntegrationTime) {
            if (this.waveLengthRaw == null || this.spectrumRaw == null) {
                return 0.0;
            }
            this.resetCIE(); // 等色関数の初期化
            this.interpolator(); // 色度計算用配列の作成
            if (this.spectrum == null || this.waveLength == null || this.spectrum.Length != this.waveLength.Length) {
                return 0.0;
            }
            // Each term is the interpolated spectrum value times column 2 of the matching CIE row
            // times 683.002, divided by 1000 twice.
            double[] powSpectrum = new double[this.spectrum.Length]; // 視感度
            for (int i = 0; i < this.spectrum.Length; i++) {
                // 1-1 視感度を計算する
                powSpectrum[i] = 683.002 * this.XYZ[i][2] * this.spectrum[i] / 1000 / 1000;
            }
            double lumenFlux = 0.0;
            foreach (var power in powSpectrum) {
                // 1-2 光束を計算する
                lumenFlux = lumenFlux + power;
            }
            // The sum is divided by relativeIntegrationTime in thousandths, e.g. 500 divides by
            // 0.5 and doubles the flux; 0 gives an infinite or NaN result.
            return lumenFlux / (relativeIntegrationTime / 1000);
        }

        public double getColorTemperature() {
            double[] chroma = this.getChromaticityCoordinate(); // 色度座標 x, y 取得
            // A cubic in n, which is built from the x and y coordinates, gives the temperature
            // estimate; this repeats the whole chromaticity calculation each time.
            double n = (chroma[0] - 0.332) / (0.1858 - chroma[1]);
            return 437 * Math.Pow(n, 3.0) + 3601 * Math.Pow(n, 2.0) + 6831 * n + 5517;
        }

        /// <summary>
        /// Returns the very arrays the last calculation left, not copies; both are null before any
        /// getter has run.
        /// </summary>
        public List<double[]> getWaveLengthAndSpectrum() {
            List<double[]> waveLengthAndSpectrum = new List<double[]>();
            waveLengthAndSpectrum.Add(this.waveLength);
            waveLengthAndSpectrum.Add(this.spectrum);
            return waveLengthAndSpectrum;
        }
    }
}
