/*
 * Tests for the shared utility libraries: sortable date strings, currency lookups, the log
 * observable, property-change notification and sorting by property paths. Each class drives one
 * library through its public surface and checks the results against fixed expected values.
 * LoggerTests uses the process-wide LogObservable singleton, so its count of three depends on the
 * subscription being disposed before the last log call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using DaldeZo.Library.Currency;
using DaldeZo.Library.DateFormat;
using DaldeZo.Library.Logger;
using DaldeZo.Library.Notify;
using DaldeZo.Library.Sort;
using DaldeZo.Library.Sort.Extensions;
using Xunit;

namespace GARNODOR.Tests.Libraries
{
    public class DateFormatTests
    {
        [Fact]
        public void FormatsDatesSortably_AndNullAsEmpty()
        {
            // Month, day, hour, minute and second are single digits and the milliseconds are 12,
            // so the expected strings show padding to two digits and to three for milliseconds.
            var date = new DateTime(2024, 3, 9, 7, 5, 4, 12);
            Assert.Equal("2024-03-09", date.ToSortableDate());
            Assert.Equal("2024-03-09T07:05:04", date.ToSortableDateTime());
            Assert.Equal("2024-03-09T07:05:04.012", ((DateTime?)date).ToSortableDateTimeWithMillisecond());
            // A null nullable DateTime formats to an empty string, not an exception.
            Assert.Equal(string.Empty, ((DateTime?)null).ToSortableDateTime());
        }
    }

    public class CurrencyTests
    {
        [Fact]
        public void LooksUpCodeNumberAndSymbol_UnknownGivesEmpty()
        {
            var helper = CurrencyHelper.Instance;
            Assert.Equal(978, helper.GetCurrencyNumber(CurrencyType.Euro));
            Assert.Equal("CHF", helper.GetCurrencyCode(CurrencyType.SwissFranc));
            Assert.Equal("£", helper.GetCurrencyName(CurrencyType.PoundSterling));
            // The cast value is treated as matching no currency: the number lookup gives 0 and the
            // code lookup an empty string, with no exception.
            Assert.Equal(0, helper.GetCurrencyNumber((CurrencyType)7));
            Assert.Equal(string.Empty, helper.GetCurrencyCode((CurrencyType)7));
        }
    }

    public class LoggerTests
    {
        /// <summary>
        /// Records each entry in the order it arrives and completes at once, so the test can read
        /// Items right after the awaited log calls.
        /// </summary>
        private class Collector : ILogObserver
        {
            public List<LogInfo> Items { get; } = new List<LogInfo>();

            public Task Receive(LogInfo item)
            {
                Items.Add(item);
                return Task.CompletedTask;
            }
        }

        [Fact]
        public async Task SubscribedObserverReceivesEntriesWithCaller_UntilDisposed()
        {
            var collector = new Collector();
            // Disposing the handle that Subscribe returns unsubscribes the collector, so the Info
            // call after the block must not reach it, and three entries are expected.
            using (LogObservable.Instance.Subscribe(collector))
            {
                await LogObservable.Instance.Error("boom", "data");
                await LogObservable.Instance.ErrorException(new InvalidOperationException("bad"), info: "context");
                await LogObservable.Instance.Warning("careful");
            }

            await LogObservable.Instance.Info("after");

            Assert.Equal(3, collector.Items.Count);
            Assert.Equal(LevelInfo.Error, collector.Items[0].LevelInfo);
            // Error fills MemberName with the calling method's name, as this assertion shows,
            // while the Warning entry checked below carries an empty MemberName.
            Assert.Equal(nameof(SubscribedObserverReceivesEntriesWithCaller_UntilDisposed), collector.Items[0].MemberName);
            // ErrorException puts both the info text and the exception's message into Info.
            Assert.Contains("context", collector.Items[1].Info);
            Assert.Contains("bad", collector.Items[1].Info);
            Assert.Equal(string.Empty, collector.Items[2].MemberName);
        }
    }

    public class NotifyTests
    {
        private class Item : NotifyObject
        {
            private string name;

            public string Name
            {
                get => name;
                set => Set(ref name, value);
            }

            public bool Changed { get; private set; }

            public string Other
            {
                // Writes the same backing field as Name and reports under "Name"; Changed keeps
                // Set's boolean result, which is false here because the field already holds "b".
                set => Changed = this.Set(ref name, value, nameof(Name));
            }
        }

        [Fact]
        public void SetRaisesChangingThenChanged_OnlyWhenTheValueChanges()
        {
            var item = new Item { Name = "a" };
            var events = new List<string>();
            // Each handler reads item.Name when the event fires, so "changing Name a" proves
            // PropertyChanging fires before the write and "changed Name b" that PropertyChanged
            // fires after it.
            item.PropertyChanging += (s, e) => events.Add("changing " + e.PropertyName + " " + item.Name);
            item.PropertyChanged += (s, e) => events.Add("changed " + e.PropertyName + " " + item.Name);

            item.Name = "b";
            item.Name = "b";
            item.Other = "b";

            // Only the first assignment raises events; assigning the same value again, by either
            // setter, adds nothing.
            Assert.Equal(new[] { "changing Name a", "changed Name b" }, events);
            Assert.False(item.Changed);
        }
    }

    public class SortTests
    {
        private class Person
        {
            public string Name { get; set; }
            public Person Manager { get; set; }
            public int Age { get; set; }
        }

        [Fact]
        public void OrdersByNestedPropertyThenByNextDescriptor()
        {
            var boss1 = new Person { Name = "Zoe" };
            var boss2 = new Person { Name = "Adam" };
            var people = new[]
            {
                new Person { Name = "p1", Manager = boss2, Age = 30 },
                new Person { Name = "p2", Manager = boss1, Age = 20 },
                new Person { Name = "p3", Manager = boss2, Age = 40 },
            }.AsQueryable();

            // Manager.Name descending puts p2 (Zoe) before p1 and p3 (Adam); their tie is broken
            // by Age ascending, 30 before 40, giving p2, p1, p3.
            var sorted = people.OrderByMany(new[]
            {
                new SortDescriptor("Manager.Name", SortDescriptorDirection.Descending),
                new SortDescriptor("Age", SortDescriptorDirection.Ascending),
            }).Select(p => p.Name).ToList();

            Assert.Equal(new[] { "p2", "p1", "p3" }, sorted);
        }

        [Fact]
        public void NoDescriptorReturnsTheSourceAndUnknownMemberThrows()
        {
            var people = new[] { new Person { Name = "x" } }.AsQueryable();
            // A null descriptor list returns the very same queryable, not a reordered copy.
            Assert.Same(people, people.OrderByMany(null));
            // A path that names no property throws ArgumentException.
            Assert.Throws<ArgumentException>(() => people.OrderByMany(new[] { new SortDescriptor("Missing", SortDescriptorDirection.Ascending) }));
        }
    }
}
