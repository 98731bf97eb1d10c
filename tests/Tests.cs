/*
 * Tests check that a module builds its face only once a host is set and it is initialized, and
 * that the grid moves the current cell on Enter and keeps Enter and Escape from KeyDown
 * subscribers. The nested Grid feeds keys straight into OnKeyDown and reports where the current
 * cell ended up.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace CalvaDex.Tests
{
    // Controls are made here alone: Mono's Windows Forms wants one thread.
    public class Tests
    {
        class Host : TWSInterface.IHost
        {
            public string ServerID() { return "server\0"; }
        }

        class Grid : CustomDGView
        {
            /// <summary>
            /// Counts KeyDown events that reach subscribers, so a test can tell which keys the grid
            /// keeps to itself.
            /// </summary>
            public int KeyDowns;

            public Grid(bool addRows)
            {
                AllowUserToAddRows = addRows;
                ColumnCount = 3;
                // With user-added rows on, the third row is the new-row placeholder, which Enter
                // treats differently from data rows.
                RowCount = addRows ? 3 : 2;
                KeyDown += (s, e) => KeyDowns++;
            }

            public bool Press(Keys key)
            {
                var e = new KeyEventArgs(key);
                // Calling OnKeyDown directly needs no message loop; Handled then shows whether the
                // grid consumed the key.
                OnKeyDown(e);
                return e.Handled;
            }

            public Tuple<int, int> EnterAt(int col, int row)
            {
                CurrentCell = this[col, row];
                Assert.True(Press(Keys.Return));
                return Tuple.Create(CurrentCell.ColumnIndex, CurrentCell.RowIndex);
            }
        }

        [Fact]
        public void HostInitializesModuleAndGetsItsFace()
        {
            TWSInterface.IPlugin module = new IModule();
            module.Module_Host = new Host();
            Assert.Null(module.Module_Face(0));
            module.Initialize();
            var face = Assert.IsType<ProgramTrading>(module.Module_Face(0));
            Assert.Same(module, face.MyParent);
            // Index 5 yields the same face as index 0, so the index does not pick a different
            // face.
            Assert.Same(face, module.Module_Face(5));
        }

        [Fact]
        public void InitializeWithoutHostThrows()
        {
            Assert.Throws<NullReferenceException>(() => new IModule().Initialize());
        }

        [Fact]
        public void EnterMovesRightAndWrapsToNextRow()
        {
            var grid = new Grid(true);
            Assert.Equal(Tuple.Create(1, 0), grid.EnterAt(0, 0));
            // Enter on the last column, (2,0), wraps to column 0 of the next row, giving (0,1).
            Assert.Equal(Tuple.Create(0, 1), grid.EnterAt(2, 0));
        }

        [Fact]
        public void EnterStaysOnNewRowAndOnLastCell()
        {
            Assert.Equal(Tuple.Create(1, 2), new Grid(true).EnterAt(1, 2));
            // Without a new row, (2,1) is the last cell, so Enter leaves the current cell where it
            // is.
            Assert.Equal(Tuple.Create(2, 1), new Grid(false).EnterAt(2, 1));
        }

        [Fact]
        public void OnlyOtherKeysReachKeyDownHandlers()
        {
            var grid = new Grid(true);
            grid.Press(Keys.Return);
            grid.Press(Keys.Escape);
            Assert.Equal(0, grid.KeyDowns);
            grid.Press(Keys.F2);
            Assert.Equal(1, grid.KeyDowns);
        }
    }
}
