/*
 * Builds a list of 100 generated people on a thread-pool thread and exposes it through the Data
 * property, which raises change notification; the reload command starts this load and its
 * predicate always allows execution.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Syncfusion.Windows.Shared;
namespace WpfTest
{
    public class ViewModel : NotificationObject
    {
        ObservableCollection<Person> _data;
        public ICommand ReloadCommand
        {
            get
            {
                // Each read of the property creates a new command object.
                return new TestCommand(LoadTest, o => true);
            }
        }

        public async void LoadTest()
        {
            await Task.Run(() =>
            {
                List<Person> resultList = GetPersons();

                // Data is assigned on the thread-pool thread, so its change notification is raised
                // from that thread.
                Data = new ObservableCollection<Person>(resultList);
            });

        }

        private static List<Person> GetPersons()
        {
            List<Person> hugeList = new List<Person>();
            for (int i = 0; i < 100; i++)
            {
                hugeList.Add(new Person
                {
                    Address = "TEST " + i,
                    Name = "TEST TEST " + i,
                    ZipCode = new Random().Next() +i
                });
            }
            return hugeList;
        }

        public ObservableCollection<Person> Data
        {
            get { return _data; }
            set
            {
                // Assigning the same collection instance again raises no notification.
                if (_data != value)
                {
                    _data = value;
                    RaisePropertyChanged(() => Data);
                }
            }
        }

    }
}
