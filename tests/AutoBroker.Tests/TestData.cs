using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using AutoBroker;
using Xunit;

// The tests change the current directory, which the program reads its files from.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AutoBroker.Tests
{
	static class TestData
	{
		/// <summary>
		/// Makes a new current directory with a file in "dane" for each list of closes (stock
		/// "st0", "st1", ...; sessions on business days from Monday 1 January 2024) and opens the
		/// main window there.
		/// </summary>
		public static MainForm OpenMainForm(params float[][] closes)
		{
			string dir = Path.Combine(Path.GetTempPath(), "autobroker-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(dir, "dane"));
			for (int s = 0; s < closes.Length; s++)
			{
				List<string> lines = new List<string> { "Nazwa;Data;Otwarcie;Max;Min;Zamkniecie;Wolumen" };
				DateTime day = new DateTime(2024, 1, 1);
				foreach (float close in closes[s])
				{
					string price = close.ToString("F2");
					lines.Add("ST" + s + ";" + day.ToString("yyyyMMdd") + ";" + price + ";" + price + ";" + price + ";" + price + ";" + (1000 + lines.Count));
					day = day.AddDays(day.DayOfWeek == DayOfWeek.Friday ? 3 : 1);
				}
				File.WriteAllLines(Path.Combine(dir, "dane", "st" + s + ".txt"), lines);
			}
			Environment.CurrentDirectory = dir;
			return new MainForm();
		}

		/// <summary>
		/// Closes that go up and down by turns around a slow rise.
		/// </summary>
		public static float[] Closes(int count)
		{
			float[] closes = new float[count];
			for (int i = 0; i < count; i++)
			{
				closes[i] = 20.0f + i * 0.05f + (i % 3 == 0 ? 0.7f : 0.0f) - (i % 4 == 1 ? 0.4f : 0.0f);
			}
			return closes;
		}

		public static AnyValues Values(params float[] values)
		{
			AnyValues any = new AnyValues();
			foreach (float value in values)
			{
				any.AddValue(new ValueRep(value));
			}
			return any;
		}

		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
		}

		/// <summary>
		/// Runs a form's event handler, as a click on its control does.
		/// </summary>
		public static void Click(object form, string handler)
		{
			form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
		}
	}
}
