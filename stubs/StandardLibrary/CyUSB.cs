// Stands in for the CyUSB library (USB device list and HID devices) that ConfigureCyHidDevice
// uses. No USB bus is here: the device list holds only the devices a caller has plugged into
// USBDeviceList.PluggedIn, and each HID device keeps the feature reports sent to it.
using System;
using System.Collections.Generic;

namespace CyUSB
{
	/// <summary>
	/// A device on the bus, known by its vendor and product ids.
	/// </summary>
	internal class USBDevice
	{
		internal USBDevice(ushort vendorID, ushort productID)
		{
			VendorID = vendorID;
			ProductID = productID;
		}

		public ushort VendorID { get; }

		public ushort ProductID { get; }
	}

	/// <summary>
	/// A HID report: its id and its data, the id in the first byte.
	/// </summary>
	internal sealed class CyHidReport
	{
		internal CyHidReport(byte id, int length)
		{
			ID = id;
			DataBuf = new byte[length];
		}

		public byte ID { get; }

		public byte[] DataBuf { get; }
	}

	/// <summary>
	/// A HID device with one feature report; it keeps each report sent to it, in order.
	/// </summary>
	internal sealed class CyHidDevice : USBDevice
	{
		internal CyHidDevice(ushort vendorID, ushort productID, byte featureID, int featureLength) : base(vendorID, productID)
		{
			Features = new CyHidReport(featureID, featureLength);
		}

		public CyHidReport Features { get; }

		internal List<byte[]> FeaturesSent { get; } = new List<byte[]>();

		public bool SetFeature(int id)
		{
			FeaturesSent.Add((byte[])Features.DataBuf.Clone());
			return true;
		}

		/// <summary>
		/// Reads the device's feature back into DataBuf: the last report sent, if any.
		/// </summary>
		public bool GetFeature(int id)
		{
			if (FeaturesSent.Count == 0)
			{
				return false;
			}
			FeaturesSent[FeaturesSent.Count - 1].CopyTo(Features.DataBuf, 0);
			return true;
		}
	}

	/// <summary>
	/// The devices plugged in when the list is made. Every device here is a HID device, so the
	/// device class mask selects them all.
	/// </summary>
	internal sealed class USBDeviceList : IDisposable
	{
		internal static readonly List<USBDevice> PluggedIn = new List<USBDevice>();

		private readonly List<USBDevice> devices;

		public USBDeviceList(byte deviceMask)
		{
			devices = new List<USBDevice>(PluggedIn);
		}

		public int Count => devices.Count;

		public USBDevice this[int index] => devices[index];

		/// <summary>
		/// The first device with these ids, or null.
		/// </summary>
		public USBDevice this[int vendorID, int productID] => devices.Find(device => device.VendorID == vendorID && device.ProductID == productID);

		public void Dispose()
		{
			devices.Clear();
		}
	}
}
