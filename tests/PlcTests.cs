/*
 * Checks that AxHWPLCComm, created without its ActiveX control, throws
 * InvalidActiveXStateException when CommPort is read.
 */
using System.Windows.Forms;
using AxDalroRo;
using Xunit;

public class PlcTests
{
    [Fact]
    public void WrapperWithoutTheControlThrowsInvalidActiveXState()
    {
        using (var plc = new AxHWPLCComm())
        {
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => plc.CommPort);
        }
    }
}
