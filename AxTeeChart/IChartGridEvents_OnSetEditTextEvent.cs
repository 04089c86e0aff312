/*
 * Holds the same ten readonly fields, with the same constructor order, as the editing-cell args.
 * Values can therefore be copied field by field between the two, and none can be changed after
 * construction.
 */
using System;
using System.Runtime.InteropServices.Expando;

namespace AxTeeChart
{
    public class IChartGridEvents_OnSetEditTextEvent : EventArgs
    {
        public readonly int col;
        public readonly TeeChart.EGridColumn colKind;
        public readonly string colName;
        public readonly object colValue;
        public readonly int row;
        public readonly TeeChart.EGridRow rowKind;
        public readonly string rowName;
        public readonly object rowValue;
        /// <summary>
        /// As in the editing-cell args, serie is an ESeriesClass value, distinct from the Series
        /// object.
        /// </summary>
        public readonly TeeChart.ESeriesClass serie;
        public readonly TeeChart.Series Series;

        public IChartGridEvents_OnSetEditTextEvent(int col, TeeChart.EGridColumn colKind, string colName, object colValue, int row, TeeChart.EGridRow rowKind, string rowName, object rowValue, TeeChart.ESeriesClass serie, TeeChart.Series Series)
        {
            this.col = col;
            this.colKind = colKind;
            this.colName = colName;
            this.colValue = colValue;
            this.row = row;
            this.rowKind = rowKind;
            this.rowName = rowName;
            this.rowValue = rowValue;
            this.serie = serie;
            this.Series = Series;
        }
    }

}
