/*
 * Scores how well a sample spectrum matches a library spectrum as the absolute correlation between
 * them, trying several shifts of the sample and keeping the best. The first hqi overload cuts both
 * spectra to a common length and centres the library on its mean. For each shift it then lets
 * doCalculateHQI centre the shifted sample and correlate the two. The second overload takes sample
 * and library data already centred elsewhere, with their squared norms, and only forms the dot
 * products. Both overloads return double.MinValue when given no shifts.
 */
using System;
using System.Collections.Generic;

namespace wrench {
    class HQI {
        /// <summary>
        /// モデルに基づくHQI
        /// </summary>
        /**
         * @param sample 試料スペクトル
         * @param lib 登録スペクトル
         * @param shifts シフト量
         * @param effectiveLength 有効データ長
         * @return HQI
         */
        public static double hqi(double[] sample, double[] lib, int[] shifts, int effectiveLength) {
            double[] average_sample = null; // 試料平均
            double[] average_lib = null; // 登録平均
            int min_length1 = Math.Min(sample.Length, lib.Length);
            // The working length is the shortest of the two spectra and effectiveLength, e.g.
            // lengths 1024 and 1000 with effectiveLength 900 give 900.
            int min_length2 = Math.Min(effectiveLength, min_length1);

            average_sample = new double[min_length2];
            average_lib = new double[min_length2];

            for (int i = 0; i < min_length2; i++) {
                average_sample[i] = sample[i];
                average_lib[i] = lib[i];
            }
            // ここで対象は試料、参照がライブラリか! 試料は移動、ライブラリがモデル

            double[] hqi = new double[shifts.Length]; // HQI値
            double lib_ave = getMean(average_lib); // 登録平均

            // 登録スペクトル標準偏差
            double std = 0;
            double[] lib_norm = new double[average_lib.Length];
            for (int i = 0; i < average_lib.Length; i++) {
                double tmp = average_lib[i] - lib_ave;
                std = std + tmp * tmp;
                // std collects the sum of squared deviations, not its root; doCalculateHQI takes
                // the square root itself.
                lib_norm[i] = tmp;
            }

            for (int i = 0; i < shifts.Length; i++) {
                double[] sample_shift = shiftArray(average_sample, shifts[i]);
                hqi[i] = doCalculateHQI(sample_shift, lib_norm, std);
            }

            double maxHQI = double.MinValue;
            // A NaN score, which a zero-variance sample produces, never passes this comparison and
            // is therefore skipped.
            foreach (double tmp in hqi) {
                if (maxHQI < tmp) {
                    maxHQI = tmp;
                }
            }

            return maxHQI;
        }

        /**
         * 事前計算した平均とノルムによるHQI
         * @param sampleShiftsAves シフトに基づく平均の試料スペクトル
         * @param sampleShiftsMag シフトに基づく試料スペクトル単位ベクトルの大きさ
         * @param libAve 平均の登録スペクトル
         * @param libMag 登録スペクトル単位ベクトルの大きさ
         * @return 対応するHQI
         */
        public static double hqi(List<double[]> sampleShiftsAves, List<double> sampleShiftsMag, double[] libAve, double libMag) {
            double[] hqi = new double[sampleShiftsAves.Count];

            // Stops at the shorter of the two lists; any scores beyond that stay 0.
            for (int i = 0; i < sampleShiftsAves.Count && i < sampleShiftsMag.Count; i++) {
                hqi[i] = doCalculateHQI(sampleShiftsAves[i], libAve, libMag, sampleShiftsMag[i]);
            }

            double maxHQI = double.MinValue;
            foreach (double tmp in hqi) {
                if (maxHQI < tmp) {
                    maxHQI = tmp;
                }
            }

            return maxHQI;
        }

        /** 入力配列の平均を返却します。
         * @param data 平均を取得する配列 */
        private static double getMean(double[] data) {
            double moment = 0.0;

            // Running mean: each step moves the mean toward the new value by 1/(n+1), e.g. [2, 4]
            // gives 2 then 3; an empty array gives 0.
            for (int n = 0; n < data.Length; ++n)
                moment += (data[n] - moment) / (n + 1);

            return moment;
        }

        /**
         * spectrumをシフトしたspectrumを返します。
         * @param spectrum 入力配列
         * @param shift シフト量 (+:右シフト, -:左シフト)
         *
         */
        private static double[] shiftArray(double[] spectrum, int shift) {
            int length = spectrum.Length;
            double[] out_spectrum = new double[spectrum.Length];

            // A positive shift takes values from further right and pads the end with the last
            // value, e.g. shift 2 on [a,b,c,d,e] gives [c,d,e,e,e]; the padding loop also rewrites
            // index length-shift-1, which already holds that last value.
            if (shift > 0) { // 右シフト
                for (int i = 0; i < length - shift; i++) { // 左側取る
                    out_spectrum[i] = spectrum[i + shift];
                }
                for (int i = length - shift - 1; i < length; i++) { // 右側埋める
                    out_spectrum[i] = spectrum[length - 1]; // 値は最後のデータの値
                }
            } else { // 左シフト
                // A negative shift pads the front with the first value, e.g. -2 on [a,b,c,d,e]
                // gives [a,a,a,b,c], and 0 copies unchanged; shift magnitudes must stay below the
                // array length or an index falls outside the array.
                for (int i = 0; i < 1 - shift; i++) { // 左側埋める
                    out_spectrum[i] = spectrum[0]; // 値は0番目のデータの値
                }
                for (int i = 1 - shift; i < length; i++) { // 右側取る
                    out_spectrum[i] = spectrum[i + shift];
                }
            }

            return out_spectrum;
        }

        /**
         * HQI(E.N)を計算します。
         * @param sample_intensity HQIを計算する対象のスペクトル
         * @param libAve 登録スペクトル
         * @param magMethod 登録スペクトルsq
         * @return HQI値
         */
        private static double doCalculateHQI(double[] sample_intensity, double[] libAve, double magMethod) {
            /* 中立点を求める */
            double ave = getMean(sample_intensity);

            /* シフトしたスペクトルのノルムの2乗、中立化した内積に必要な内積計算 */
            double magSample = 0;
            double innerProductNorm = 0;
            for (int i = 0; i < sample_intensity.Length && i < libAve.Length; i++) {
                double tmp = sample_intensity[i] - ave;
                magSample += tmp * tmp;
                innerProductNorm += tmp * libAve[i];
            }
            // This yields the correlation of shifted sample and library: sample [1,2,3] against
            // [2,4,6] gives 1, and the absolute value makes an inverted match such as [3,2,1] also
            // score 1.
            innerProductNorm /= Math.Sqrt(magSample) * Math.Sqrt(magMethod);
            innerProductNorm = Math.Abs(innerProductNorm);

            return innerProductNorm;
        }

        /**
         * HQIを計算します。
         * @param sampleAve 平均化処理を施した試料スペクトル
         * @param libAve 平均化処理を施した登録スペクトル
         * @param magMethod 平均で中立化した登録スペクトルのノルム
         * @param magSample 平均で中立化した試料スペクトルのノルム
         * @return HQI値
         */
        private static double doCalculateHQI(double[] sampleAve, double[] libAve, double magMethod, double magSample) {
            double innerProductAve = 0;
            for (int i = 0; i < sampleAve.Length && i < libAve.Length; i++) {
                // The inputs are taken as already centred, so the score is just the dot product
                // over the shorter length divided by the square roots of the two squared norms
                // passed in.
                innerProductAve += sampleAve[i] * libAve[i];
            }

            // 平均化した登録スペクトルと試料スペクトルの内積
            innerProductAve /= Math.Sqrt(magSample) * Math.Sqrt(magMethod);
            innerProductAve = Math.Abs(innerProductAve);

            return innerProductAve;
        }
    }
}
