/*
 * Checks that Crypto.Encrypt hides a diagnostic report's header text and that Crypto.Decrypt gives
 * back exactly the original report, newlines included.
 */
using System;
using Cryptography;
using Xunit;

namespace DspAmp.Tests
{
    public class CryptoTests
    {
        [Fact]
        public void DiagnosticReportDecryptsToItselfAndIsNotReadableEncrypted()
        {
            string report = "GENERAL REPORT\nserial AB12CD34EF56GH\nstan ograniczenia: 0\n";

            string encrypted = Crypto.Encrypt(report);

            Assert.DoesNotContain("GENERAL REPORT", encrypted);
            Assert.Equal(report, Crypto.Decrypt(encrypted));
        }
    }
}
