/*
 * Checks how MessageContainer chooses a message text. It tries the current UI culture's language
 * first, then each fallback language in order. The unknown entry in the fallbacks lets any
 * available text through. The UI culture is per-thread state, so it is saved and restored around
 * the assertions.
 */
using System;
using System.Globalization;
using System.Threading;
using SOLRALOR.Messages;
using Xunit;

public class MessagesTests
{
    [Fact]
    public void TextFollowsUICultureThenFallbackLanguages()
    {
        // the callers' spellings (en/de/unknown) are aliases of English/German/None
        var mc = new MessageContainer { FallbackLanguages = new[] { Language_ISO639_1.en, Language_ISO639_1.unknown } };
        // English is registered under English_eng and looked up through the fallback en, so the
        // test relies on both naming the same language.
        mc.AddMessage(new MessageContainer.Message("Save") { { Language_ISO639_1.English_eng, "Save" }, { Language_ISO639_1.de, "Speichern" } });
        mc.AddMessage(new MessageContainer.Message("Lang") { { Language_ISO639_1.Afrikaans_afr, "Afrikaans" } });
        var saved = Thread.CurrentThread.CurrentUICulture;
        try
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            Assert.Equal("Speichern", mc["Save"]);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
            Assert.Equal("Save", mc["Save"]);          // fallback English
            // Afrikaans matches neither French nor English, so it is the None-like fallback that
            // returns it.
            Assert.Equal("Afrikaans", mc["Lang"]);     // fallback None: any text
            // Asking directly for None with both flags false turns the miss into null; setting the
            // last flag turns the same miss into an ApplicationException.
            Assert.Null(mc.GetText("Lang", Language_ISO639_1.None, false, false));
            Assert.Throws<ApplicationException>(() => mc.GetText("Lang", Language_ISO639_1.None, false, true));
            // An unknown key throws instead of returning null, which is different from a missing
            // language.
            Assert.Throws<ArgumentException>(() => mc["Missing"]);
        }
        finally
        {
            Thread.CurrentThread.CurrentUICulture = saved;
        }
    }
}
