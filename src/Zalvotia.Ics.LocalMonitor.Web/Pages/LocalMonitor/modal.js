document.addEventListener('click', async e => {
    const url = e.target.dataset.modal;
    if (!url) return;
    const dialog = document.createElement('dialog');
    dialog.innerHTML = await (await fetch(url)).text();
    document.body.append(dialog);
    dialog.showModal();
    dialog.querySelector('form').onsubmit = async submit => {
        submit.preventDefault();
        if ((await fetch(url, { method: 'POST', body: new FormData(submit.target) })).ok) location.reload();
    };
});
