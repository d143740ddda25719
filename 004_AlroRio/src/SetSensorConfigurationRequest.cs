/*
 * Packs sensor thresholds, allowed image type and timeouts into a nine-word payload for command
 * 0x09F2. Each value goes into the low byte of its own word, and the constructor supplies the
 * defaults that are used when a caller sets nothing.
 */
using System;

namespace AlroRio
{
    internal class SetSensorConfigurationRequest : Request
    {
        protected override byte[] GetRequestSpecificData()
        {
            // Offset	Name	Type	Default	Notes
            // 0x0000	demoMode	 8	0  
            // 0x0004	VerificationThreshld	 U32	 50 0-100
            // 0x0008	IdentifyThreshld	 U32	70	0-100
            // 0x000C	imageType, Allowed	 S32	1 	0 = no images   
            // 1=Color   
            // 2=Mono   
            // 4=IR
            // 0x0010	EnrollmentTimeout	 U32	30	0-255
            // 0x0014	AuthenticationTimeout	 U32	15	0-255
            
            byte[] data = new byte[4 * 9];
            // Word 0 is always sent as 1.
            data[0] = 1;
            // Each enum value is cast to a byte, so only its low 8 bits reach the device. The
            // other bytes of each word stay zero.
            data[4] = (byte)this.VerificationThreshold;
            data[8] = (byte)this.IdentificationThreshold;
            data[12] = (byte)this.ImageType;
            // The timeouts are bytes, which limits them to 0 to 255, the range listed in the table
            // above.
            data[16] = this.EnrollmentTimeout;
            data[20] = this.AuthenticationTimeout;
            // Words 6 to 8, bytes 24 to 35, are never written and go out as zeros.
            return data;
        }

        public SetSensorConfigurationRequest()
        {
            CommandID = 0x09F2;
            // Both thresholds default to ThresholdEnum.Two, with color images, an enrollment
            // timeout of 30 and an authentication timeout of 15.
            this.VerificationThreshold = this.IdentificationThreshold = ThresholdEnum.Two;
            this.ImageType = ImageTypeEnum.Color;
            this.EnrollmentTimeout = 30;
            this.AuthenticationTimeout = 15;
            RequestType = Ralsalio3DRequestEnum.SetSensorConfiguration;
        }

        public ThresholdEnum VerificationThreshold { get; set; }

        public ThresholdEnum IdentificationThreshold { get; set; }

        public ImageTypeEnum ImageType { get; set; }

        public byte EnrollmentTimeout { get; set; }

        public byte AuthenticationTimeout { get; set; }
    }
}
