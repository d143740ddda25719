/*
 * Face rule types for COM starting at 1, so a zeroed value matches no member; the later two are 2
 * and 3.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
	[Guid("6F91C0F1-E35A-4E64-B0B8-8B6BD7EB9685"), ComVisible(true)]
	public enum UserAccessFaceAuthRuleType
	{
		PHOTO_TAKING = 1,
		FACE_DETECTION_OPTIMAL,
		FACE_DETECTION_MANDATORY
	}
}
