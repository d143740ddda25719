/*
 * Peripheral kinds exposed to COM; PERIPH_UNKNOWN is -1, so PERIPH_SCREEN starts at 0 and the
 * members count up by one in listed order.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
	[Guid("6D9385AC-5441-4CE4-B03E-C700F9026BFA"), ComVisible(true)]
	public enum TerminalPeripheral
	{
		PERIPH_UNKNOWN = -1,
		PERIPH_SCREEN,
		PERIPH_KEYBOARD,
		PERIPH_RC531,
		PERIPH_LED,
		PERIPH_RELAY,
		PERIPH_WIEGAND_OUT,
		PERIPH_DATACLK_OUT,
		PERIPH_RS485_OUT,
		PERIPH_RS422_OUT,
		PERIPH_TAMPER_SWITCH,
		PERIPH_LEDIN,
		PERIPH_LEDOUT,
		PERIPH_WIEGAND_IN,
		PERIPH_DATACLK_IN,
		PERIPH_RS422_IN,
		PERIPH_ETHERNET,
		PERIPH_USB_HOST,
		PERIPH_USB_SLAVE,
		PERIPH_SENSOR_CBI,
		PERIPH_SENSOR_CBM,
		PERIPH_SENSOR_MSI,
		PERIPH_SENSOR_MSO,
		PERIPH_SENSOR_FFD,
		PERIPH_SENSOR_FVP,
		/// <summary>
		/// Platform entries sit among the peripherals at 24 and 25, so readers of these values
		/// cannot assume every member is a device.
		/// </summary>
		PERIPH_PLATFORM_MA2G,
		PERIPH_PLATFORM_MA500,
		PERIPH_CAMERA,
		PERIPH_MICROPHONE,
		PERIPH_SPEAKER,
		PERIPH_CONTACTLESS_READER_MIFARE_DESFIRE,
		PERIPH_CONTACTLESS_READER_ICLASS,
		PERIPH_CONTACTLESS_READER_PROX,
		PERIPH_WIFI,
		PERIPH_SD_CARD,
		PERIPH_GPRS,
		PERIPH_BARCODE_READER,
		PERIPH_BUZZER,
		/// <summary>
		/// Last member, at 37; appending after it keeps earlier values stable, while inserting
		/// anywhere above shifts every later value.
		/// </summary>
		PERIPH_SENSOR_FOTF
	}
}
