/*
 * Computes simple and exponential moving averages over a stock's closing prices and draws them as
 * curves, and adapts a stock's fixing list to the value interface those indicators read.
 * StockChartValues wraps a StockInfo and exposes closes, volumes, dates and min/max ranges. Each
 * indicator reads an IValues, precomputes one output per input index (NaN until the window fills),
 * and serves GetValue by index. Draw walks backwards from the newest output, mapping each value
 * into a rectangle scaled by minVal and maxVal. SetAfterNew stores the length before recomputing,
 * because ComputeFor reads it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


namespace AutoBroker
{
	public class SmaIndicator : AverageIndicator
	{
		public int SmaLength = 1;
		protected List<float> SmaValues = new List<float>();

		public SmaIndicator()
		{
		}

		public SmaIndicator(int averageLength, IValues values)
		{
			SmaLength = averageLength;
			ComputeFor(values);
		}
		
		protected override void ComputeFor(IValues values)
		{	
			if(values == null) return;
			
			SmaValues = new List<float>();
			
			// With fewer inputs than SmaLength, the list stays empty and GetValue returns NaN for
			// every index.
			if (values.GetNumValues() < SmaLength) return;
		
			// The integer values are summed in a long and then divided by 100 * SmaLength, so the
			// average is 100 times smaller than the raw integers; with length 3 and inputs 1000,
			// 1100, 1200 the first output is 3300 / 300 = 11.0.
			long summaryValue = 0;
			// The first SmaLength - 1 slots hold NaN, so output index i lines up with input index
			// i.
			for (int i = 0; i < SmaLength - 1; i++)
			{
				summaryValue += values.GetDecIntValue(i);
				SmaValues.Add(float.NaN);
			}
			
			summaryValue += values.GetDecIntValue(SmaLength - 1);				
			SmaValues.Add((float)summaryValue / (100 * SmaLength));

			// A sliding window removes the value leaving the window and adds the one entering it,
			// so each step costs constant time.
			for (int i = SmaLength; i < values.GetNumValues() ; i++)
			{
				summaryValue -= values.GetDecIntValue(i - SmaLength);
				summaryValue +=	values.GetDecIntValue(i);
				SmaValues.Add((float)summaryValue / (100 * SmaLength));
			}
		
		}

		public override float GetValue(int index)
		{
			if ( index >= SmaValues.Count || index < 0 )
				return float.NaN;
			
			return SmaValues[index];
		}

		public override int GetNumValues()
		{
			return SmaValues.Count;			
		}

		public void Draw(Graphics graph, Color color, int valuesNum, float startX, float startY, float endX, float endY, float minVal, float maxVal)
		{
			// j starts at the newest output and i counts slots from the right edge (valuesNum)
			// down to 1. A NaN output still uses up its slot, and once j drops below 0 GetValue
			// returns NaN, so no more points are added.
			int j = GetNumValues() - 1;
			List<Point> pointsList = new List<Point>();
			Point point = new Point();
			
			for (int i = valuesNum; i > 0; i--)
			{
				if ( float.IsNaN(GetValue(j)) )
				{
					j--;
					continue;
				}
								
				// Slot valuesNum maps to endX, and slot 1 maps to startX plus one slot width.
				point.X = (int)((float)(i)/(float)(valuesNum)*(endX-startX) + startX);
				// Y is inverted, so minVal lands on endY and maxVal on startY; values outside that
				// range are clamped to the edges below.
				point.Y = (int)(endY - (GetValue(j) - minVal)/(maxVal - minVal)*(endY-startY)); 
				
				if (point.Y < (int)startY)
					point.Y = (int)startY;
				
				if (point.Y > (int)endY)
					point.Y = (int)endY;
				
				// Point coords computed

				pointsList.Add(point);
				
				j--;
			}

			// DrawCurve is only called when at least two points remain.
			if (pointsList.Count < 2)
			{
				return;
			}
			
			Point[] points = new Point[pointsList.Count];
			pointsList.CopyTo(points);
			
			Pen pen = new Pen(color);
			
			graph.DrawCurve(pen, points);
			
			pen.Dispose();
		}

		public override void SetAfterNew(int length, IValues values)
		{
			SmaLength = length;
			
			ComputeFor(values);
		}

	}
	
	
	public class StockChartValues : IChartValues, IValues
	{
		private StockInfo Stock;
		private float     minCloseValue;
		private float     maxCloseValue;

		public StockChartValues(StockInfo stock)
		{
			Stock = stock;
			
			// The min and max of the whole series are computed once here; with a null stock both
			// stay 0.
			if(Stock != null)
			{
				minCloseValue = Single.MaxValue;
				maxCloseValue = Single.MinValue;
				
				foreach(StockValue sv in Stock.Fixing)
				{
					if(minCloseValue > sv.CloseValue.ToFloat())
						minCloseValue = sv.CloseValue.ToFloat();
					
					if(maxCloseValue < sv.CloseValue.ToFloat())
						maxCloseValue = sv.CloseValue.ToFloat();
				}
			}
		}

		public int GetNumValues()
		{
			if(Stock == null) return 0;
			
			return Stock.Fixing.Count;
		}

		public float GetValue(int index)
		{
			if(Stock == null) return 0;
			
			return Stock.Fixing[index].CloseValue.ToFloat();
		}

		public int GetVolume(int index)
		{
			if(Stock == null) return 0;
			
			return Stock.Fixing[index].Volume;
		}
		
		public int GetDecIntValue(int index)
		{
			if(Stock == null) return 0;
			
			return Stock.Fixing[index].CloseValue.ToDecInt();
		}

		public DateTime GetDate(int index)
		{
			if(Stock == null) return new DateTime();
			
			return Stock.Fixing[index].Date;
		}
		
		public void GetMinMaxValue(out float min, out float max)
		{				
			min = minCloseValue;
			max = maxCloseValue;
		}
		
		/// <summary>
		/// Scans back from the newest fixing over at most lastCount entries. If lastCount is 0 or
		/// less, or there are no fixings, min remains Single.MaxValue and max remains
		/// Single.MinValue.
		/// </summary>
		public void GetMinMaxValueForLast(int lastCount, out float min, out float max)
		{
			min = 0;
			max = 0;
			
			if(Stock != null)
			{
				min = Single.MaxValue;
				max = Single.MinValue;

				for(int i = Stock.Fixing.Count - 1; i >= 0 && lastCount > 0; i--, lastCount--)
				{
					StockValue sv = Stock.Fixing[i];
				
					if(min > sv.CloseValue.ToFloat())
						min = sv.CloseValue.ToFloat();
					
					if(max < sv.CloseValue.ToFloat())
						max = sv.CloseValue.ToFloat();
				}
			}
		}
		
		/// <summary>
		/// Same backward scan as GetMinMaxValueForLast, applied to volumes.
		/// </summary>
		public void GetMinMaxVolumeForLast(int lastCount, out int min, out int max)
		{
			min = 0;
			max = 0;
			
			if(Stock != null)
			{
				min = Int32.MaxValue;
				max = Int32.MinValue;

				for(int i = Stock.Fixing.Count - 1; i >= 0 && lastCount > 0; i--, lastCount--)
				{
					StockValue sv = Stock.Fixing[i];
				
					if(min > sv.Volume)
						min = sv.Volume;
					
					if(max < sv.Volume)
						max = sv.Volume;
				}
			}
		}
		
	}
	
	public class EmaIndicator : AverageIndicator
	{
		public int EmaLength = 1;
		protected List<float> EmaValues = new List<float>();

		public EmaIndicator()
		{
		}

		public EmaIndicator(int averageLength, IValues values)
		{
			EmaLength = averageLength;
			ComputeFor(values);
		}
		
		protected override void ComputeFor(IValues values)
		{
			if(values == null) return;
			
			if (EmaLength == 0) return;
			
			EmaValues = new List<float>();

			if (values.GetNumValues () < EmaLength) return;

			// Decay factor 1 - 2/(n+1); for n = 3 it is 0.5.
			float init = 1.0f - 2.0f / (EmaLength + 1);
			
			// sumk is the sum of the n weights 1, init, init², …; for n = 3 it is 1 + 0.5 + 0.25 =
			// 1.75, which normalizes each weighted sum.
			float sumk = 0.0f;
			float cur = 1.0f;
			
			for (int i = 0; i < EmaLength; i++)
			{
				sumk += cur;
				cur *= init;
			}

			for (int i = 0; i < EmaLength - 1; i++)
			{
				EmaValues.Add(float.NaN);
			}
			
			// Each output is rebuilt from the last EmaLength float values, newest weighted 1; for
			// inputs 10, 12, 14 with n = 3 the result is (14 + 6 + 2.5) / 1.75 ≈ 12.86.
			for (int i = EmaLength - 1; i < values.GetNumValues(); i++)
			{
				float sum = 0.0f;
				cur = 1.0f;
								
				for (int k = i; k > i - EmaLength; k--)
				{
					sum += (values.GetValue(k) * cur);
					cur *= init;
				}
				
				EmaValues.Add(sum / sumk);
			}
		}

		public override float GetValue(int index)
		{
			if ( index >= EmaValues.Count || index < 0 )
				return float.NaN;
			
			return EmaValues[index];
		}

		public override  int GetNumValues()
		{
			return EmaValues.Count;
		}
		
		public void Draw(Graphics graph, Color color, int valuesNum, float startX, float startY, float endX, float endY, float minVal, float maxVal)
		{						
			int j = GetNumValues() - 1;
			List<Point> pointsList = new List<Point>();
			Point point = new Point();
			
			for (int i = valuesNum; i > 0; i--)
			{
				if ( float.IsNaN(GetValue(j)) )
				{
					j--;
					continue;
				}
								
				point.X = (int)((float)(i)/(float)(valuesNum)*(endX-startX) + startX);
				point.Y = (int)(endY - (GetValue(j) - minVal)/(maxVal - minVal)*(endY-startY)); 
				
				if (point.Y < (int)startY)
					point.Y = (int)startY;
				
				if (point.Y > (int)endY)
					point.Y = (int)endY;
				
				// Point coords computed

				pointsList.Add(point);
				
				j--;
			}

			if (pointsList.Count < 2)
			{
				return;
			}
			
			Point[] points = new Point[pointsList.Count];
			pointsList.CopyTo(points);
			
			Pen pen = new Pen(color);
			
			graph.DrawCurve(pen, points);
			
			pen.Dispose();
		}

		public override void SetAfterNew(int length, IValues values)
		{
			EmaLength = length;
			
			ComputeFor(values);
		}
	}
	

}
