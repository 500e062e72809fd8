/*
 * Covers the lookup types, the value objects and DomainResponse. The lookups must return their
 * shared static instances by name or Id, and refuse unknown values with a message that lists the
 * valid names. AlarmDetail and AlarmEventTrigger must compare by value, whatever order their
 * dictionary or set was filled in. DomainResponse must carry success, or an error code and
 * message.
 */
using System;
using System.Collections.Generic;
using Ixdalin.Alarms.Domain.AggregatesModel.AlarmAggregate;
using Ixdalin.Alarms.Domain.AggregatesModel.AlarmRuleAggregate;
using Ixdalin.Alarms.Domain.Exceptions;
using Ixdalin.Alarms.Domain.Models;
using Xunit;

namespace Ixdalin.Alarms.Domain.Tests
{
    public class SeedWorkTests
    {
        [Fact]
        public void Lookups_ResolveByNameIgnoringCaseAndById()
        {
            // Assert.Same requires the lookup to return the static instance itself, not an equal
            // copy.
            Assert.Same(AlarmStatus.InProgress, AlarmStatus.FromName("InProgress"));
            Assert.Same(AlarmStatus.Deleted, AlarmStatus.From(5));
            // "HIGH" resolves to High, so name lookup ignores case.
            Assert.Same(AlarmPriority.High, AlarmPriority.FromName("HIGH"));
            Assert.Same(AlarmPriority.Low, AlarmPriority.From(1));
            // The name that resolves Threat is "AlarmCategoryThreat", not "Threat".
            Assert.Same(AlarmCategory.Threat, AlarmCategory.FromName("AlarmCategoryThreat"));
            // Ids are per type: Id 1 gives Maintenance here but Low for AlarmPriority.
            Assert.Same(AlarmCategory.Maintenance, AlarmCategory.From(1));
        }

        [Fact]
        public void Lookups_RefuseUnknownValues_ListingTheValidNames()
        {
            // The message lists the valid names in lower case, comma-separated with no spaces, in
            // this order.
            Assert.Contains("new,inprogress,onhold,closed,deleted", Assert.Throws<AlarmDomainException>(() => AlarmStatus.FromName("open")).Message);
            // An unknown Id is refused the same way and also lists the valid names.
            Assert.Contains("low,normal,high", Assert.Throws<AlarmDomainException>(() => AlarmPriority.From(4)).Message);
            Assert.Contains("alarmcategorythreat", Assert.Throws<AlarmDomainException>(() => AlarmCategory.FromName("fire")).Message);
            // Id 0 is refused too.
            Assert.Throws<AlarmDomainException>(() => AlarmCategory.From(0));
        }

        [Fact]
        public void ValueObjects_CompareByValue_WhateverTheInsertionOrder()
        {
            var time = DateTimeOffset.UtcNow;
            // The two details hold the same pairs, added in opposite orders. They must be equal
            // and share a hash code, so the hash must not depend on order.
            var a = new AlarmDetail { EventName = "fire", EventTimestamp = time, EventData = new Dictionary<string, string> { ["floor"] = "2", ["zone"] = "north" } };
            var b = new AlarmDetail { EventName = "fire", EventTimestamp = time, EventData = new Dictionary<string, string> { ["zone"] = "north", ["floor"] = "2" } };
            Assert.Equal(a, b);
            Assert.Equal(a.GetHashCode(), b.GetHashCode());

            var first = new AlarmEventTrigger { EventTypeId = "door", EventSourceIds = new HashSet<string> { "s1", "s2" } };
            var second = new AlarmEventTrigger { EventTypeId = "door", EventSourceIds = new HashSet<string> { "s2", "s1" } };
            Assert.Equal(first, second);
            // One differing member in the source set is enough to make the triggers unequal.
            Assert.NotEqual(first, new AlarmEventTrigger { EventTypeId = "door", EventSourceIds = new HashSet<string> { "s1", "s3" } });
        }

        [Fact]
        public void ValueObjects_WithAnExtraValue_AreUnequalEitherWayRound()
        {
            // One dictionary holds the other plus an extra pair. Both directions must be unequal,
            // which a check that walks only one side's entries would miss.
            var more = new AlarmDetail { EventData = new Dictionary<string, string> { ["floor"] = "2", ["zone"] = "north" } };
            var fewer = new AlarmDetail { EventData = new Dictionary<string, string> { ["floor"] = "2" } };

            Assert.False(more.Equals(fewer));
            Assert.False(fewer.Equals(more));
        }

        [Fact]
        public void DomainResponse_CarriesSuccessOrTheError()
        {
            Assert.True(DomainResponse.Success.Successful);

            // Failed keeps the given code and takes the exception's message.
            var failed = DomainResponse.Failed(409, new InvalidOperationException("row changed"));
            Assert.False(failed.Successful);
            Assert.Equal(409, failed.Error.Code);
            Assert.Equal("row changed", failed.Error.Message);

            // With no exception given, the message falls back to "Unknown error".
            Assert.Equal("Unknown error", DomainResponse.Failed(500, null).Error.Message);
        }
    }
}
