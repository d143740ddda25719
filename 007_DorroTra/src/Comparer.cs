/*
 * Decides whether two byte templates match. Authenticate guesses each template's format from its
 * length, AuthenticateWithTemplateFormat converts both into the kit's CFV_PK form, and
 * AuthenticatePrivate scores the pair against a threshold. Null input and conversion or scoring
 * failures come back as a false result, not an exception.
 */
using CALLAREL_IRalsalioKit;
using Sagem.RalsalioKit;
using System;
using TemplateFormat = CALLAREL_IRalsalioKit.TemplateFormat;

namespace DorroTra
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets callers in another AppDomain use an instance by
    /// reference.
    /// </summary>
    public class Comparer : MarshalByRefObject, IComparer
    {
        #region Properties
        public string Name => "Jordan Ralsalio Comparer Component";
        #endregion

        #region Methods
        private static Sagem.RalsalioKit.TemplateFormat ToSagemTemplateFormat(TemplateFormat templateFormat)
        {
            // The mapping goes through the integer value, so it only holds while both enums share
            // numbers for the same formats.
            int num = (int)templateFormat;
            if (!Enum.IsDefined(typeof(Sagem.RalsalioKit.TemplateFormat), num))
            {
                // The caller catches this exception and turns it into a null template.
                throw new ArgumentNullException(string.Format("Unknow Sagem.RalsalioKit.TemplateFormat: {0}.", (int)templateFormat));
            }
            return (Sagem.RalsalioKit.TemplateFormat)num;
        }


        private byte[] ConvertTemplateTo_Ralsalio_CFV(byte[] byteTemplateInput, TemplateFormat templateInputFormat)
        {
            if (byteTemplateInput == null)
            {
                return null;
            }
            byte[] templateBuffer = null;
            try
            {
                Sagem.RalsalioKit.TemplateFormat templateFormat = ToSagemTemplateFormat(templateInputFormat);
                // Any failure here leaves the result null, which AuthenticatePrivate reads as no
                // match.
                templateBuffer = new Converter().Convert(byteTemplateInput, templateFormat, 1, Sagem.RalsalioKit.TemplateFormat.CFV_PK);
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                templateBuffer = null;
            }
            return templateBuffer;
        }

        private bool AuthenticatePrivate(byte[] byteTemplate1_Ralsalio_CFV, byte[] byteTemplate2_Ralsalio_CFV, int iMinScore)
        {
            if (byteTemplate1_Ralsalio_CFV == null || byteTemplate2_Ralsalio_CFV == null)
            {
                return false;
            }
            int iScore = 0;
            try
            {
                IAuthenticator authenticator = new Authenticator();
                iScore = authenticator.Authenticate(byteTemplate1_Ralsalio_CFV, byteTemplate2_Ralsalio_CFV);
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                // A failed scoring counts as 0, so it passes only if iMinScore is negative.
                iScore = 0;
            }
            // The score must strictly exceed the threshold: with iMinScore 50, a score of 50 fails
            // and 51 passes.
            return iScore > iMinScore;
        }
        #endregion
        #region Public

        public bool Authenticate(byte[] byteTemplate1, byte[] byteTemplate2, int iMinScore)
        {
            if (byteTemplate1 == null || byteTemplate2 == null)
            {
                return false;
            }
            // Each template is classified on its own: 170 bytes reads as Cfv, 171 as Pk.
            TemplateFormat templateFormat = (byteTemplate1.Length <= 170) ? TemplateFormat.Cfv : TemplateFormat.Pk;
            TemplateFormat templateFormat2 = (byteTemplate2.Length <= 170) ? TemplateFormat.Cfv : TemplateFormat.Pk;
            return AuthenticateWithTemplateFormat(byteTemplate1, templateFormat, byteTemplate2, templateFormat2, iMinScore);
        }

        private bool AuthenticateWithTemplateFormat(byte[] byteTemplate1, TemplateFormat templateFormat1, byte[] byteTemplate2, TemplateFormat templateFormat2, int iMinScore)
        {
            byte[] byteTemplate1_Ralsalio_CFV = ConvertTemplateTo_Ralsalio_CFV(byteTemplate1, templateFormat1);
            byte[] byteTemplate2_Ralsalio_CFV = ConvertTemplateTo_Ralsalio_CFV(byteTemplate2, templateFormat2);
            return AuthenticatePrivate(byteTemplate1_Ralsalio_CFV, byteTemplate2_Ralsalio_CFV, iMinScore);
        }
        #endregion
    }
}
