// Stand-in for the video decoder ActiveX control, a Windows COM control that can't run here. It
// decodes nothing: it keeps the sinks advised on its one connection point, for _IVitaminCtrlEvents,
// and plays a script of decoder events at them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using VITAMINDECODERLib;

namespace Stubs
{
	public class VitaminCtrlStandIn : IConnectionPointContainer, IConnectionPoint
	{
		private readonly Dictionary<int, _IVitaminCtrlEvents> sinks = new Dictionary<int, _IVitaminCtrlEvents>();
		private int lastCookie;

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if (riid != typeof(_IVitaminCtrlEvents).GUID)
			{
				throw new COMException("No connection point for " + riid, unchecked((int)0x80040200));
			}
			ppCP = this;
		}

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			pdwCookie = ++this.lastCookie;
			this.sinks.Add(pdwCookie, (_IVitaminCtrlEvents)pUnkSink);
		}

		public void Unadvise(int dwCookie)
		{
			this.sinks.Remove(dwCookie);
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
		public void GetConnectionInterface(out Guid pIID) { throw new NotImplementedException(); }
		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotImplementedException(); }
		public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }

		/// <summary>
		/// Fires each line of the script at every advised sink: the _IVitaminCtrlEvents method's
		/// name, then its arguments (numbers, true/false, enum member names or numbers, text for the
		/// object arguments, the last of which takes the rest of the line). After an event with a
		/// by-ref argument, writes what came back in it to output.
		/// </summary>
		public void Play(TextReader script, TextWriter output)
		{
			string line;
			while ((line = script.ReadLine()) != null)
			{
				string[] words = line.Trim().Split(new[] { ' ' }, 2);
				if (words[0].Length == 0)
				{
					continue;
				}
				MethodInfo method = typeof(_IVitaminCtrlEvents).GetMethod(words[0]);
				if (method == null)
				{
					throw new ArgumentException("Not a decoder event: " + line);
				}
				ParameterInfo[] parameters = method.GetParameters();
				string[] values = words.Length > 1 ? words[1].Split(new[] { ' ' }, parameters.Length, StringSplitOptions.RemoveEmptyEntries) : new string[0];
				if (values.Length != parameters.Length)
				{
					throw new ArgumentException(method.Name + " takes " + parameters.Length + " arguments: " + line);
				}
				object[] args = new object[values.Length];
				for (int i = 0; i < args.Length; i++)
				{
					Type type = parameters[i].ParameterType.IsByRef ? parameters[i].ParameterType.GetElementType() : parameters[i].ParameterType;
					args[i] = type.IsEnum ? Enum.Parse(type, values[i]) : type == typeof(object) ? values[i] : Convert.ChangeType(values[i], type, CultureInfo.InvariantCulture);
				}
				foreach (_IVitaminCtrlEvents sink in this.sinks.Values.ToList())
				{
					method.Invoke(sink, args);
				}
				for (int i = 0; i < args.Length; i++)
				{
					if (parameters[i].ParameterType.IsByRef)
					{
						output.WriteLine(method.Name + " returned " + args[i]);
					}
				}
			}
		}
	}
}
