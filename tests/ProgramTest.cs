/*
 * Runs the built program in a pseudo-terminal, reads its output until fifty blink sequences
 * appear, then kills it. Escape codes are stripped from the text before the first blink to check
 * the drawn tree rows. Each blink must then land on an '@' of that drawing without black
 * foreground.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace _67_villogo_karacsonyfa
{
    public class ProgramTest
    {
        [Fact]
        public void DrawsTreeThenBlinksOrnamentsInColour()
        {
            // Colours and cursor moves reach only a terminal, so the program runs in a pseudo-terminal.
            var psi = new ProcessStartInfo("script", "-qfc \"dotnet Program.dll\" /dev/null")
                { WorkingDirectory = AppContext.BaseDirectory, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 };
            psi.Environment["TERM"] = "xterm-256color";
            var p = Process.Start(psi);
            // A blink: cursor move ESC[row;colH (1-based), colour codes, then '@'.
            var blink = new Regex(@"\e\[(\d+);(\d+)H((?:\e\[[\d;]*m)*)@");
            var output = new StringBuilder();
            var buf = new char[4096];
            int n;
            // The regex rescans the whole buffer after each chunk, so reading stops as soon as 50
            // blinks exist or output ends.
            while (blink.Matches(output.ToString()).Count < 50 && (n = p.StandardOutput.Read(buf)) > 0)
                output.Append(buf, 0, n);
            // Passing true also ends script's child dotnet process.
            p.Kill(true);
            string text = output.ToString();
            var blinks = blink.Matches(text);
            Assert.Equal(50, blinks.Count);

            // Dropping escape sequences and carriage returns leaves plain rows, so lines[i] is
            // screen row i+1.
            string[] lines = Regex.Replace(text[..blinks[0].Index], @"\e(\[[?\d;]*)?[a-zA-Z=]|\r", "").Split('\n');
            Assert.Equal("                                -->@<--", lines[2]);
            Assert.Equal("                         @_\\_@_\\_@_\\_@_\\_@_\\_@", lines[12]);
            Assert.Equal("                                 [___]", lines[14]);
            Assert.Equal(" Ha már unja, X-elje ki!", lines[18]);
            foreach (Match m in blinks)
            {
                // Blink ESC[3;36H checks lines[2][35], the tip's '@'.
                Assert.Equal('@', lines[int.Parse(m.Groups[1].Value) - 1][int.Parse(m.Groups[2].Value) - 1]);
                // ESC[30m is black foreground.
                Assert.DoesNotContain("\e[30m", m.Groups[3].Value);
            }
        }
    }
}
