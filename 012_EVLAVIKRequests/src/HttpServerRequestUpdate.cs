/*
 * Builds the body of an Update command that adds or replaces one user. Either SetUserData overload
 * turns raw bytes into Base64 text, with photos going through GetPicture, which re-encodes
 * non-JPEG images as JPEG. Both overloads hand everything to SetUserDataStr, which checks the id
 * and name and writes newline-separated key=value lines into Body. A SetUserData call must return
 * Success before DoTask, or the request goes out with the default OK body; Service follows this
 * order.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;



namespace EVLAVIK.Requests
{
    class HttpServerRequestUpdate : HttpServerRequestBase
    {
        public HttpServerRequestUpdate(int timeoutInMilliseconds, string url, string deviceIP) : base(
            timeoutInMilliseconds,
            SolnovanType.Update,
            url,
            deviceIP
            )
        {
        }


		/// <summary>
		/// Returns the photo as Base64 JPEG text, or an empty string for null input, input under 20
		/// bytes, or bytes System.Drawing cannot decode; an empty result makes SetUserDataStr omit
		/// the Picture line.
		/// </summary>
		private string GetPicture(byte[] picture)
        {
            if(picture == null || picture.Length < 20) { return string.Empty; }

            Image image = null;
			MemoryStream msImage = new MemoryStream(picture);
			try
			{
				image = Image.FromStream(msImage);
			}
			catch(Exception ex)
			{
                ex.Message.ToString();
                msImage.Close();
                msImage.Dispose();
                msImage = null;

                return string.Empty;
			}

            // null image
            if(image == null) { return string.Empty; }

			// if image is jpeg, return file
			if (image.RawFormat.Equals(ImageFormat.Jpeg))
            {
                image.Dispose();
                image = null;
                msImage.Close();
                msImage.Dispose();
                msImage = null;
                // JPEG input is passed through byte for byte rather than decoded and saved again.
                return Convert.ToBase64String(picture);
            }

            // not jpeg, save image as jpeg
            String img64 = string.Empty;
            using (MemoryStream ms = new MemoryStream())
            {
                try
                {
                    // On a save failure img64 stays empty, so the body carries no Picture line.
                    image.Save(ms, ImageFormat.Jpeg);
                    // GetBuffer can be longer than the data written, so only the first Length
                    // bytes are encoded.
                    img64 = Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
                }
                catch (Exception ex)
                {
                    ex.Message.ToString();
                }
            }

            image.Dispose();
            image = null;
            msImage.Close();
            msImage.Dispose();
            msImage = null;
            return img64;
        }







        /// <summary>
        /// Overload for raw template bytes: each array over 20 bytes becomes Base64, and shorter or
        /// null ones become empty strings that are left out of the body.
        /// </summary>
        public SolnovanResult SetUserData(bool bDeleteBeforeUpdate, bool bUsingFingerPrint, bool bAdmin, 
            string userId, string name, byte[] picture, byte[] palm, byte[] template1, byte[] template2)
        {
            string pictureStr = GetPicture(picture);
            string palmStr = string.Empty;
            string template1Str = string.Empty;
            string template2Str = string.Empty;

            if (template1 != null && template1.Length > 20)
            {
                template1Str = Convert.ToBase64String(template1);
            }

            if (template2 != null && template2.Length > 20)
            {
                template2Str = Convert.ToBase64String(template2);
            }


            if (palm != null && palm.Length > 20)
            {
                palmStr = Convert.ToBase64String(palm);
            }


            return SetUserDataStr(bDeleteBeforeUpdate, bUsingFingerPrint, bAdmin,
                userId, name, pictureStr, palmStr, template1Str, template2Str);
        }




        /// <summary>
        /// Overload used by Service: fingerprint templates arrive as text and pass through
        /// unchanged, and only the photo and palm bytes are encoded here.
        /// </summary>
        public SolnovanResult SetUserData(bool bDeleteBeforeUpdate, bool bUsingFingerPrint, bool bAdmin, string userId, string name, byte[] picture, byte[] palm, string template1, string template2)
        {
            string pictureStr = GetPicture(picture);
            string palmStr = string.Empty;
            
            if(palm != null && palm.Length > 20)
            {
                palmStr = Convert.ToBase64String(palm);
            }

            return SetUserDataStr(bDeleteBeforeUpdate, bUsingFingerPrint, bAdmin, 
                userId, name, pictureStr, palmStr, template1, template2);
        }



        /// <summary>
        /// Rejects blank ids with InvalidUserId and blank names with InvalidUserData before
        /// touching Body, so a failed call leaves any earlier Body in place.
        /// </summary>
        public SolnovanResult SetUserDataStr(bool bDeleteBeforeUpdate, bool bUsingFingerPrint, bool bAdmin, 
            string userId, string name, string picture, string palm, string template1, string template2)
        {
            if (string.IsNullOrWhiteSpace(userId))
            {
                return SolnovanResult.InvalidUserId;
            }

            if (string.IsNullOrWhiteSpace(name))
            {
                return SolnovanResult.InvalidUserData;
            }

            StringBuilder build = new StringBuilder();
            if (bDeleteBeforeUpdate)
            {
                build.AppendLine(string.Format("{0}={1}", Constants.SolnovanParameter_Delete, 1));
            }

            userId = userId.Trim();
            name = name.Trim();

            // For id ' 7 ', name 'Ann', admin true and no extras, the body is UserId=7, Name=Ann
            // and Admin=1, each ending with Environment.NewLine.
            build.AppendLine(string.Format("{0}={1}", Constants.SolnovanParameter_UserId, userId));
            build.AppendLine(string.Format("{0}={1}", Constants.SolnovanParameter_Name, name));
            build.AppendLine(string.Format("{0}={1}", Constants.SolnovanParameter_Admin, bAdmin ? 1 : 0));



            // Empty strings from the encoders skip these lines, so a missing or undecodable photo,
            // short palm data or a blank template adds nothing.
            if (!string.IsNullOrWhiteSpace(picture))
            {
                build.AppendLine(string.Format("{0}={1}", Constants.SolnovanParameter_Picture, picture));
            }

            if (!string.IsNullOrWhiteSpace(palm))
            {
                build.AppendLine(string.Format("{0}={1}", Constants.SolnovanParameter_PalmTemplates, palm));
            }

            if (!string.IsNullOrWhiteSpace(template1))
            {
                build.AppendLine(string.Format("{0}={1}", Constants.SolnovanParameter_Template1, template1));
            }

            if (!string.IsNullOrWhiteSpace(template2))
            {
                build.AppendLine(string.Format("{0}={1}", Constants.SolnovanParameter_Template2, template2));
            }


            // Body is assigned only after both checks pass.
            Body = build.ToString();

            build = null;





            return SolnovanResult.Success;
        }



    }
}
