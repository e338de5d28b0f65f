/*
 * Stores a string through SecurePlayerPrefs and checks that PlayerPrefs holds it only under a hash
 * of the key, in a form other than the plain value. It also checks that a wrong password gives the
 * empty string, and that a missing or deleted key gives the default.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Xunit;

public class SecurePlayerPrefsTests : Play
{
    [Fact]
    public void StringsAreKeptEncryptedAndReadBackWithTheirPassword()
    {
        SecurePlayerPrefs.SetString("user", "سارا", "secret");
        Assert.Equal("سارا", SecurePlayerPrefs.GetString("user", "secret"));
        Assert.True(SecurePlayerPrefs.HasKey("user"));
        Assert.False(PlayerPrefs.HasKey("user"));
        // The stored entry's key is the uppercase hex MD5 of the key name's UTF-8 bytes.
        string stored = PlayerPrefs.GetString(Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes("user"))));
        Assert.NotEqual("", stored);
        Assert.NotEqual("سارا", stored);
        Assert.Equal("", SecurePlayerPrefs.GetString("user", "wrong"));
        Assert.Equal("none", SecurePlayerPrefs.GetString("missing", "none", "secret"));
        SecurePlayerPrefs.DeleteKey("user");
        Assert.Equal("none", SecurePlayerPrefs.GetString("user", "none", "secret"));
    }
}
