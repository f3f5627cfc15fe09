{
    const form = document.getElementById('Filter');
    form.onsubmit = async e => {
        e.preventDefault();
        fillTable(document.getElementById('List'), recordRows(await getItems('/api/temperature/records', new FormData(form))));
    };
}
