/*
 * Holds one alarm and controls its lifecycle. Each state-changing method checks the operator name
 * and the current status, then changes the fields. It stamps LastUpdatedBy and LastUpdatedOn
 * through UpdateLastChanged and queues a domain event with AddDomainEvent. The checked transitions
 * are: AcceptAlarm moves a non-Closed alarm to InProgress, ChangeAlarmStatusToNew moves InProgress
 * back to New, CloseAlarm closes any non-New alarm, and MarkDeleteAlarm deletes any non-Deleted
 * alarm. UpdateAlarm can set any status directly, without these transition checks.
 */
using System;
using System.Collections.Generic;
using Ixdalin.Alarms.Domain.AggregatesModel.AlarmRuleAggregate;
using Ixdalin.Alarms.Domain.Events;
using Ixdalin.Alarms.Domain.Exceptions;
using Ixdalin.Alarms.Domain.SeedWork;

namespace Ixdalin.Alarms.Domain.AggregatesModel.AlarmAggregate
{
    public class Alarm : Entity, IAggregateRoot
    {
        private int _alarmStatusId;
        private int _alarmPriorityId;
        private int _alarmCategoryId;

        /// <summary>
        /// A fresh alarm starts as New, Warning and Normal, with CreatedOn in UTC. Both collections
        /// start empty, so callers can add to them without a null check.
        /// </summary>
        public Alarm()
        {
            AlarmDetails = new List<AlarmDetail>();
            AlarmHistories = new List<AlarmHistory>();
            AlarmStatus = AlarmStatus.New;
            AlarmCategory = AlarmCategory.Warning;
            AlarmPriority = AlarmPriority.Normal;
            CreatedOn = DateTimeOffset.UtcNow;
        }

        public Guid? AlarmRuleId { get; set; }
        public AlarmRule AlarmRule { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Instructions { get; set; }
        public string Notes { get; set; }
        public string SourceId { get; set; }
        public ICollection<AlarmDetail> AlarmDetails { get; set; }
        public AlarmStatus AlarmStatus { get; set; }
        public AlarmPriority AlarmPriority { get; set; }
        public string Owner { get; set; }
        public DateTimeOffset CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTimeOffset? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTimeOffset? ResolvedOn { get; set; }
        public string ResolvedBy { get; set; }
        public string Resolution { get; set; }
        public ICollection<AlarmHistory> AlarmHistories { get; set; }
        public AlarmCategory AlarmCategory { get; set; }
        public string DivisionId { get; set; }

        /// <summary>
        /// Raises AlarmAdded. It also sets the status to New again, whatever it held before.
        /// </summary>
        public void NewAlarm()
        {
            AlarmStatus = AlarmStatus.New;

            AddDomainEvent(new AlarmAdded(this));
        }

        public void AcceptAlarm(string owner)
        {
            // The operator check runs before any field changes, so a rejected call leaves the
            // alarm untouched.
            if (string.IsNullOrEmpty(owner))
                throw new AlarmDomainException("Alarm must be accepted by a valid operator.");

            // Only Closed is rejected here. An alarm that is already InProgress is taken over by
            // the new owner.
            if (AlarmStatus.Equals(AlarmStatus.Closed))
            {
                throw new AlarmDomainException("Cannot accept a closed alarm");
            }

            AlarmStatus = AlarmStatus.InProgress;
            Owner = owner;
            UpdateLastChanged(owner);

            AddDomainEvent(new AlarmUpdated(this));
        }

        /// <summary>
        /// Null or empty strings mean "keep the current value", so this method cannot clear a text
        /// field. Priority and status always end up equal to the arguments; the Equals checks only
        /// skip assigning a value that is already equal. AlarmUpdated is raised even when nothing
        /// changed.
        /// </summary>
        public void UpdateAlarm(string name, string description, string instructions, string notes, AlarmPriority alarmPriority, AlarmStatus alarmStatus, string resolution, string changedBy)
        {
            if (string.IsNullOrEmpty(changedBy))
                throw new AlarmDomainException("Alarm must be updated by a valid operator.");

            if (!string.IsNullOrEmpty(name))
            {
                Name = name;
            }

            if (!string.IsNullOrEmpty(description))
            {
                Description = description;
            }

            if (!string.IsNullOrEmpty(instructions))
            {
                Instructions = instructions;
            }

            if (!string.IsNullOrEmpty(notes))
            {
                Notes = notes;
            }

            if (!AlarmPriority.Equals(alarmPriority))
            {
                AlarmPriority = alarmPriority;
            }

            if (!AlarmStatus.Equals(alarmStatus))
            {
                AlarmStatus = alarmStatus;
            }

            if (!string.IsNullOrEmpty(resolution))
            {
                Resolution = resolution;
            }

            UpdateLastChanged(changedBy);

            AddDomainEvent(new AlarmUpdated(this));
        }

        /// <summary>
        /// Both the operator and the resolution text are required.
        /// </summary>
        public void CloseAlarm(string resolvedBy, string resolution)
        {
            if (string.IsNullOrEmpty(resolvedBy))
                throw new AlarmDomainException("Alarm must be closed by a valid operator.");

            if (string.IsNullOrEmpty(resolution))
                throw new AlarmDomainException("The resolution text must not be empty.");

            // Only New is rejected. Closing an already closed or deleted alarm overwrites
            // ResolvedBy, ResolvedOn and Resolution.
            if (AlarmStatus.Equals(AlarmStatus.New))
            {
                throw new AlarmDomainException("A new alarm cannot be directly closed, please accept it first.");
            }

            ResolvedBy = resolvedBy;
            ResolvedOn = DateTimeOffset.UtcNow;
            Resolution = resolution;
            AlarmStatus = AlarmStatus.Closed;

            UpdateLastChanged(resolvedBy);

            AddDomainEvent(new AlarmResolved(this));
        }

        /// <summary>
        /// Allowed from any status except Deleted, including New. It raises the same AlarmResolved
        /// event as CloseAlarm, so handlers must read AlarmStatus to tell a deletion from a close.
        /// </summary>
        public void MarkDeleteAlarm(string deletedBy, string resolution)
        {
            if (string.IsNullOrEmpty(deletedBy))
                throw new AlarmDomainException("Alarm must be deleted by a valid operator.");

            if (string.IsNullOrEmpty(resolution))
                throw new AlarmDomainException("The resolution text must not be empty.");

            if (AlarmStatus.Equals(AlarmStatus.Deleted))
            {
                throw new AlarmDomainException("Cannot delete a deleted alarm");
            }

            AlarmStatus = AlarmStatus.Deleted;
            ResolvedBy = deletedBy;
            ResolvedOn = DateTimeOffset.UtcNow;
            Resolution = resolution;

            UpdateLastChanged(deletedBy);

            AddDomainEvent(new AlarmResolved(this));
        }

        /// <summary>
        /// Method to change status of alarm from in progress back to new.
        /// </summary>
        public void ChangeAlarmStatusToNew(string owner)
        {
            // The owner argument is the operator making the change. It is recorded in
            // LastUpdatedBy, not kept as Owner.
            if (string.IsNullOrEmpty(owner))
            {
                throw new AlarmDomainException("Alarm must be changed by a valid operator");
            }

            if (!AlarmStatus.Equals(AlarmStatus.InProgress))
            {
                throw new AlarmDomainException("Only in progress alarm can go back to new state");
            }

            AlarmStatus = AlarmStatus.New;
            // Back in New the alarm has no owner, so the next AcceptAlarm sets one.
            Owner = null;

            UpdateLastChanged(owner);

            AddDomainEvent(new AlarmUpdated(this));
        }

        /// <summary>
        /// Every state-changing method calls this before raising its event, so handlers see the new
        /// stamp.
        /// </summary>
        private void UpdateLastChanged(string changedBy)
        {
            LastUpdatedBy = changedBy;
            LastUpdatedOn = DateTimeOffset.UtcNow;
        }
    }
}
