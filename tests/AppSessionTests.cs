/*
 * Checks that a new AppSession keeps the caller's settings object by reference and starts from
 * fixed values, and that SetData adopts the caller's own lists and moves LastUpdate forward.
 */
using System;
using System.Collections.Generic;
using Obsalin;
using Xunit;

public class AppSessionTests
{
    [Fact]
    public void StartsWithDefaultsAndTakesTheCallersLists()
    {
        var cfg = new AppSettings();
        var s = new AppSession("c", "n", cfg);
        Assert.Same(cfg, s.Cfg);
        Assert.Equal(new object[] { "", "", "", 1, 1, 10, false, false, 0 },
            new object[] { s.LastProcess, s.SearchKeyword, s.Category, s.Page, s.ScrollKe, s.TargetLimit, s.IsProcessing, s.IsStopScroll, s.JmlInsert });
        Assert.Empty(s.Results);
        Assert.Equal(DateTimeKind.Utc, s.LastUpdate.Kind);

        var results = new List<Lead>();
        var logs = new List<Log>();
        var before = s.LastUpdate;
        s.SetData(results, logs);
        Assert.Same(results, s.Results);
        Assert.Same(logs, s.Logs);
        // Only >= holds for sure, since the clock may not advance between the two reads.
        Assert.True(s.LastUpdate >= before);
    }
}
