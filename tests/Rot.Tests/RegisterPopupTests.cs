/*
 * Opens the register popup through its signal, types into all five input fields, hides it and
 * dispatches the same signal again. The test expects the same popup object to come back active
 * with every field empty.
 */
using rot.main.signals;
using UnityEngine;
using Xunit;

// The register popup: opening it again clears everything typed, the user name too.
[Collection("game")]
public class RegisterPopupTests
{
    [Fact]
    public void ReopeningClearsEverythingTyped()
    {
        ShowRegisterPopupSignal show = SessionStateTests.Signal<ShowRegisterPopupSignal>();
        show.Dispatch();
        RegisterPopup popup = Object.FindObjectOfType<RegisterPopup>();
        Assert.Equal(Localization.Get("REGISTER"), popup.lb_title.text);
        popup.inputUserName.value = "ann";
        popup.inputPassword.value = "pw";
        popup.inputFirstName.value = "Ann";
        popup.inputLastName.value = "Lee";
        popup.inputEmail.value = "a@b.c";
        popup.Hide();
        show.Dispatch();
        Assert.True(popup.gameObject.activeSelf);
        // Joining the five values checks them all in one assertion, because any leftover text
        // makes the joined string non-empty.
        Assert.Equal("", popup.inputUserName.value + popup.inputPassword.value + popup.inputFirstName.value + popup.inputLastName.value + popup.inputEmail.value);
        popup.Hide();
    }
}
