/*
 * Checks the social sign-in from the main menu, with the user name taken from the FB_USER
 * environment variable. A sign-in with a name must show it, save a profile picture under the data
 * directory and show that picture on the next menu load. A sign-in without one must report
 * cancellation and change nothing.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SocialTests : HostTest
{
    [Fact]
    public void SignIn_ShowsTheFirstName_SavesThePicture_AndTheNextMenuShowsIt()
    {
        Environment.SetEnvironmentVariable("FB_USER", "Ann");
        Run("load 01 - Main Menu", "frames 15", "call FacebookManager.attemptLogin", "frames 2");

        Assert.Equal("Logged in as: Ann (not you?)", Get<MenuManager>().loginButtonText.text);
        Assert.Equal("fb", PlayerPrefs.GetString("login_type"));
        Assert.Equal(1, PlayerPrefs.GetInt("loggedIn"));
        Assert.True(File.Exists(Path.Combine(data, "fbprofile.png")));

        // The menu is loaded again so the picture must come from the saved file, checked by its
        // 50-pixel width.
        Run("load 01 - Main Menu", "frames 2");
        var menu = Get<MenuManager>();
        Assert.True(menu.mainMenuProfileImageObj.activeSelf);
        Assert.Equal(50, menu.mainMenuProfileImage.texture.width);
    }

    [Fact]
    public void CancelledSignIn_ChangesNothing()
    {
        // This test sets no FB_USER before the sign-in.
        string output = Run("load 01 - Main Menu", "frames 15", "call FacebookManager.attemptLogin", "frames 2");

        Assert.Contains("User cancelled login", output);
        Assert.Equal(0, PlayerPrefs.GetInt("loggedIn"));
        Assert.Equal("(not logged in)", Get<MenuManager>().loginButtonText.text);
        Assert.False(File.Exists(Path.Combine(data, "fbprofile.png")));
    }
}
