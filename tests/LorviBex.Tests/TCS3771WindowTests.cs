using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LorviBex.Tests
{
    /// <summary>
    /// [E] the TCS3771-family window on the stand-in board: each job driven through its own handlers.
    /// </summary>
    public class TCS3771WindowTests
    {
        const string Scene = "lux 200\nrgb 0.3 0.4 0.3\nprox 300";

        static Demo_sFlags Flags(bool tests, bool demo = false)
        {
            return new Demo_sFlags { Test_Tabs_Enabled = tests, Demo_Enabled = demo };
        }

        /// <summary>The part on port 1 found and its window opened as Open_Device_Form does.</summary>
        static cTCS3771_FORM Open(Demo_sFlags flags, Func<sSensor_ID, sSensor_ID> part = null, ChildClosingNotifier closed = null)
        {
            sEVM_ID evm_id;
            sSensor_ID id = Ui.Find(1, out evm_id);
            if (part != null) id = part(id);
            var form = new cTCS3771_FORM(id, evm_id, 0, flags);
            form.SetChildClosingNotifier(closed ?? (f => { }));
            form.Show();
            Application.DoEvents();
            return form;
        }

        static cTCS3771_APP S(Form f) { return Ui.Get<cTCS3771_APP>(f, "mTCS3771_Sensor"); }
        static T C<T>(Form f, string name) { return Ui.Get<T>(f, name); }
        static string Txt(Form f, string name) { return C<Control>(f, name).Text; }
        static int Reg(Form f, int reg) { return S(f).ReadRegByte((byte)reg); }
        static int Word(Form f, int reg) { return Reg(f, reg) | Reg(f, reg + 1) << 8; }

        static void Tick(Form f, int n = 1)
        {
            for (int i = 0; i < n; i++) Ui.Call(f, "timer1_Tick", f, EventArgs.Empty);
        }

        /// <summary>Brings the named input and output tabs to the front, as a click on them does.</summary>
        static void Tabs(Form f, params string[] pages)
        {
            foreach (string p in pages)
            {
                var page = C<TabPage>(f, p);
                ((TabControl)page.Parent).SelectedTab = page;
            }
            Application.DoEvents();
        }

        /// <summary>Runs the action, answering its save dialog; the lines written.</summary>
        static string[] Saved(Action action)
        {
            string csv = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            Ui.Answering(csv, action);
            string[] lines = File.Exists(csv) ? File.ReadAllLines(csv) : new string[0];
            File.Delete(csv);
            return lines;
        }

        static string Entry(Form f, byte entry)
        {
            byte entries = 0;
            string s = "";
            Assert.True(S(f).Read_Device_LinkedList(ref entry, ref entries, ref s));
            return s;
        }

        // 1. polling loop and interval
        [Fact]
        public void The_timer_polls_the_part_at_its_cycle_time()
        {
            using (var board = new Board("TCS3771@1"))
            {
                board.SetScene(Scene);
                Form closed = null;
                var form = Open(Flags(false), null, f => closed = f);
                var timer = C<Timer>(form, "timer1");
                Assert.True(timer.Enabled);
                Assert.Equal(Math.Max(15, (int)S(form).Get_Total_Time()), timer.Interval);
                Assert.Equal(timer.Interval + " ms", Txt(form, "nTargetInterval"));

                Tick(form, 2);
                Assert.EndsWith(" ms", Txt(form, "nActualInterval"));
                Assert.Equal(S(form).Device.Clear.ToString(), Txt(form, "nFcnChCValue"));
                Assert.Equal("300", Txt(form, "nFcnProxValue"));

                // a longer integration time stretches the interval
                C<ComboBox>(form, "nFcnALSTime").SelectedIndex = 6;      // 200 ms
                Assert.InRange(timer.Interval, 200, 220);

                form.Close();
                Assert.Same(form, closed);
            }
        }

        // 2. part handling: Do_Parts, Do_Demo_Flags, the card's EEPROM id
        [Fact]
        public void A_TCS3771_gets_its_caption_and_tabs_and_its_card_an_id()
        {
            using (var board = new Board("TCS3771@1"))
            using (var form = Open(Flags(false)))
            {
                Assert.Equal("TCS3771", form.Text);
                foreach (string gone in new[] { "tabInputNano", "pRegProxGain", "gbColorLux", "tabInputLuxMatrix", "tabInputTest", "tabInputDemo", "tabOutputCIE", "flpNewLux" })
                    Assert.True(C<Control>(form, gone).IsDisposed, gone);
                Assert.False(C<Control>(form, "tabInputFunctional").IsDisposed);

                // a new card gets its id at entry 0 and its part name at entry 1, and the caption shows the id
                string id = Entry(form, 0);
                Assert.Matches(@"^\d+$", id);
                Assert.Equal(S(form).MB2_API.Active_Device.PartName, Entry(form, 1));
                Assert.Equal(S(form).MB2_API.Active_Device.PartName + " ID" + id, Txt(form, "nPartName"));
            }
        }

        [Fact]
        public void A_TCS3772_asks_whether_it_is_a_CT705_and_keeps_the_answer_on_its_card()
        {
            using (var board = new Board("TCS3772@1:29"))
            {
                // a TCS3772 away from 0x39 may be a CT705
                cTCS3771_FORM form = null;
                string[] shown = Ui.Answering("Yes", () => form = Open(Flags(true)));
                Assert.Single(shown);                                      // "Is this a CT705?"
                Assert.Equal("CT705", form.Text);
                Assert.Equal("CT705", Entry(form, 1));
                Assert.True(C<Control>(form, "pRegProxDiode").IsDisposed);
                Assert.True(C<Control>(form, "tabInputLuxMatrix").IsDisposed);
                form.Close();

                // the next window reads the stored name and asks nothing
                shown = Ui.Answering("No", () => form = Open(Flags(true)));
                Assert.Empty(shown);
                Assert.Equal("CT705", form.Text);
                form.Close();
            }
        }

        [Fact]
        public void A_TMD3782_has_a_one_bit_diode_and_its_own_lux_equation()
        {
            using (var board = new Board("TMD3782@1"))
            using (var form = Open(Flags(false)))
            {
                Assert.Equal("TMD3782", form.Text);
                var diode = C<ComboBox>(form, "nRegPDIODE_X");
                Assert.Equal(new object[] { "Off", "On" }, diode.Items.Cast<object>().ToArray());
                Assert.Equal("On", Txt(form, "tRegPDIODE"));
                Assert.Equal(0x20, Reg(form, 0x0F) & 0x30);
                Assert.Equal(300, S(form).mColorData.Lux_DF);
                Assert.True(C<Control>(form, "pLuxDGF").Visible);
                Assert.True(C<Control>(form, "gbPTIME").IsDisposed);
            }
        }
    }
}
