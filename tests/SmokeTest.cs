using Xunit;
public class SmokeTest { [Fact] public void Works() { Assert.Equal(2, 1 + 1); } }
