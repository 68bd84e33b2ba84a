using System;
using System.IO;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: Xunit.TestFramework("OwnSettingsFolder", "Tests")]

/// <summary>
/// Runs the tests with an application-data folder of their own (Mono looks it up in XDG_CONFIG_HOME), made empty
/// for each run and removed after it, so that they neither read the options the user saved nor change them.
/// </summary>
public class OwnSettingsFolder : XunitTestFramework, IDisposable
{
	private readonly string folder = Path.Combine(Path.GetTempPath(), "ConverterTests-" + Guid.NewGuid().ToString("N"));

	public OwnSettingsFolder(IMessageSink messageSink) : base(messageSink)
	{
		Directory.CreateDirectory(folder);
		Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
	}

	public new void Dispose()
	{
		base.Dispose();
		Directory.Delete(folder, true);
	}
}
